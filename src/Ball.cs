/*
 * A ball that stays still at screen centre until released by setCanMove. After that it falls under
 * a small per-frame gravity and reflects off the top and side edges. ToggleVelocity reverses its
 * vertical motion on each bounce.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class Ball : SpriteGameObject
    {
        private float gravity;
        private float bounce;
        private bool canMove;

        public Ball(Vector2 position) : base("Images/PlayerAssets/Ball")
        {
            this.Origin = Center;
            Reset();
            this.position = position;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (canMove)
            {
                this.velocity.Y += gravity;
                this.position += velocity;
                // Only a ball moving up at or above the top edge is reflected, so a ball still
                // over the edge next frame, now moving down, is not flipped back.
                this.velocity.Y = (this.position.Y <= 0 && this.velocity.Y < 0) ? this.velocity.Y * -1 : this.velocity.Y;
                if (this.position.X <= 0 || this.position.X >= GameEnvironment.Screen.X)
                {
                    this.velocity.X *= -1;
                }
            }
        }

        public void ToggleVelocity()
        {
            // Adding bounce before negating makes each hit leave faster: velocity.Y 4 becomes
            // 4.33, then -4.33.
            this.velocity.Y += bounce;
            this.velocity.Y *= -1;
            GameEnvironment.AssetManager.PlaySound("Music/ballBounce");
        }

        public override void Reset()
        {
            base.Reset();
            this.velocity.Y = 1;
            this.velocity.X = GameEnvironment.Random.Next(-3, 3);
            this.gravity = 0.05f;
            this.bounce = 0.33f;
            this.position = new Vector2(GameEnvironment.Screen.X / 2, GameEnvironment.Screen.Y / 2);
            this.canMove = false;
        }
        
         public void setCanMove()
        {
            if (!canMove)
            {
                canMove = true;
            }
        }


        
    }
}
