/*
 * A brick with the purple tile and health 2, placed at the given position.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class PurpleBrick : Brick
    {
        public PurpleBrick(Vector2 position, float scale = 1.0f)
            : base("Images/Tiles/PurpleTile", scale)
        {
            this.position = position;
            Health = 2;
        }
    }
}
