/*
 * A brick with the grey tile and health 4, placed at the given position.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class GreyBrick : Brick
    {
        public GreyBrick(Vector2 position, float scale = 1.0f)
            : base("Images/Tiles/GreyTile", scale)
        {
            this.position = position;
            Health = 4;
        }
    }
}
