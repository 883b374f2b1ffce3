/*
 * A test scene with a black background and one particle system at screen centre. Each Update
 * prints every current particle's position, lifespan and velocity to the console.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using System;
using System.Linq;

namespace Arkanoid
{
    class ParticleTestingState : GameObjectList
    {
        ParticleSysGameObject ps;
        public ParticleTestingState()
            : base()
        {
            Add(new SpriteGameObject("Images/Backgrounds/black"));
            ps = new ParticleSysGameObject("Images/ParticleAssets/spr_spark",
                new Vector2(GameEnvironment.Screen.X / 2, GameEnvironment.Screen.Y / 2), new Vector2(400f, 20f), 0.2f, 15f, 50, false);
            Add(ps);

        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Count() comes from System.Linq and is evaluated again on every loop test.
            for(int i=0; i < ps.particles.Count(); i++)
            {
                Console.WriteLine("Particle #" + i + "\t- Position: " + ps.particles[i].Position + "\t- LifeSpan: " + ps.particles[i].LifeSpan + "\t- Velocity: " + ps.particles[i].Velocity);
            }
        }
    }
}
