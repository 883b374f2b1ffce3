/*
 * A spinning ball icon whose draw scale pulses each frame. The angle grows by 0.1 and the scale
 * follows sin(angle)/2 + 1, swinging between 0.5 and 1.5.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Arkanoid
{
    class Life : RotatingSpriteGameObject
    {
        float scale;
        float angle;
        public Life(Vector2 position, float scale) : base("Images/PlayerAssets/Ball", scale)
        {
            Reset();
            // This constructor scale lasts only until the first Update replaces it with the pulse
            // value.
            this.scale = scale;
            this.angle = 0;
            this.position = position;
            Origin = Center;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            angle += 0.1f;
            this.scale = ((float)Math.Sin(angle) / 2) + 1;
            Console.WriteLine(this.position);

        }

        public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!visible || sprite == null)
                return;

            // Draws with this class's pulsing scale, rotated by radians minus offsetDegrees
            // converted to radians.
            spriteBatch.Draw(sprite.Sprite, GlobalPosition, null, Color.White, radians - MathHelper.ToRadians(offsetDegrees), Origin, scale, SpriteEffects.None, 0.0f);
            
        }
    }
}
