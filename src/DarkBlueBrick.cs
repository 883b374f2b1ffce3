/*
 * A dark blue tile brick with health 3, and the only brick colour here that sets hasitem to true.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class DarkBlueBrick : Brick
    {
        public DarkBlueBrick(Vector2 position, float scale = 1.0f) : base("Images/Tiles/DarkBlueTile", scale)
        {
            this.position = position;
            Health = 3;
            hasitem = true;
        }
    }
}
