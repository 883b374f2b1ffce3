/*
 * A brick with the yellow tile and health 5, tied with red as the toughest here.
 */
using Microsoft.Xna.Framework;

namespace Arkanoid
{
    class YellowBrick : Brick
    {
        public YellowBrick(Vector2 position, float scale = 1.0f) : base("Images/Tiles/YellowTile", scale)
        {
            this.position = position;
            this.Health = 5;
        }
    }
}
