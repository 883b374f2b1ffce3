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
            // Flips when moving left with the left edge below 0, or moving right with the right edge
            // at the screen width; origin stays zero, so position is the top-left.
            if ((position.X < 0 && velocity.X < 0) || (position.X >= GameEnvironment.Screen.X - this.Width && velocity.X > 0))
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
