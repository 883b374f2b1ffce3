using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

/// <summary>
/// A burst of particleCount copies of a sprite, drawn at scale, leaving position with a random
/// velocity of at most spread on each axis. Each lives up to lifeSpan updates and is then gone,
/// unless repeat starts it again from position.
/// </summary>
public class ParticleSysGameObject : SpriteGameObject
{
    public List<Particle> particles = new List<Particle>();
    protected Vector2 spread;
    protected float scale, lifeSpan;
    protected bool repeat;

    public ParticleSysGameObject(string assetName, Vector2 position, Vector2 spread, float scale, float lifeSpan, int particleCount, bool repeat)
        : base(assetName)
    {
        this.position = position;
        this.spread = spread;
        this.scale = scale;
        this.lifeSpan = lifeSpan;
        this.repeat = repeat;
        Origin = Center;
        for (int i = 0; i < particleCount; i++)
            particles.Add(NewParticle());
    }

    Particle NewParticle()
    {
        System.Random random = GameEnvironment.Random;
        Vector2 velocity = new Vector2((float)(random.NextDouble() * 2 - 1) * spread.X, (float)(random.NextDouble() * 2 - 1) * spread.Y);
        return new Particle(velocity, lifeSpan * (float)(0.5 + random.NextDouble() / 2));
    }

    public override void Update(GameTime gameTime)
    {
        base.Update(gameTime);
        for (int i = particles.Count - 1; i >= 0; i--)
        {
            particles[i].Position += particles[i].Velocity * (float)gameTime.ElapsedGameTime.TotalSeconds;
            particles[i].LifeSpan--;
            if (particles[i].LifeSpan <= 0)
            {
                if (repeat)
                    particles[i] = NewParticle();
                else
                    particles.RemoveAt(i);
            }
        }
    }

    public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
    {
        if (!visible)
            return;
        foreach (Particle particle in particles)
            spriteBatch.Draw(sprite.Sprite, GlobalPosition + particle.Position, null, Color.White, 0.0f, origin, scale, SpriteEffects.None, 0.0f);
    }
}
