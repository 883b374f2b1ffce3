/*
 * A brick with the orange tile and health 3, placed at the given position.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class OrangeBrick : Brick
    {
        public OrangeBrick(Vector2 position, float scale = 1.0f)
            : base("Images/Tiles/OrangeTile", scale)
        {
            this.position = position;
            Health = 3;
        }
    }
}
