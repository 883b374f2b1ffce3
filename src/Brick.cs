/*
 * Base for the coloured bricks: a rotating sprite with a settable health value and a hasitem flag
 * that stays false unless a subclass sets it.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class Brick : RotatingSpriteGameObject
    {
        public bool hasitem;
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

        public Brick(string brickName, float scale = 1f) : base(brickName, scale)
        {
            hasitem = false;
        }

    }
}
