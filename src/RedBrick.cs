/*
 * A brick with the red tile and health 5; it sets hasitem to false, the same as the Brick default.
 */
using Microsoft.Xna.Framework;

namespace Arkanoid
{
    class RedBrick : Brick
    {
        public RedBrick(Vector2 position, float scale = 1.0f)
            : base("Images/Tiles/RedTiles", scale)
        {
            this.position = position;
            Health = 5;
            hasitem = false;
        }
    }
}
