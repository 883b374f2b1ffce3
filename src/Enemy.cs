using Microsoft.Xna.Framework;

namespace Arkanoid
{
    class Enemy : SpriteGameObject
    {
        int health;

        public int Health
        {
            get
            {
                return health;
            }
            set
            {
                health = value;
            }
        }

        public Enemy(string spriteName) : base(spriteName)
        {

        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Flips when the left edge is below 0 or the right edge reaches the screen width;
            // origin stays zero, so position is the top-left.
            if (position.X < 0 || position.X >= GameEnvironment.Screen.X - this.Width)
            {
                ToggleDir();
            }

        }

        public virtual void ToggleDir()
        {
            this.velocity *= -1;
        }


    }
}
