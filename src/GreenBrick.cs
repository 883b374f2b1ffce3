/*
 * A brick with the green tile and health 1, the weakest colour here.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class GreenBrick : Brick
    {
        public GreenBrick(Vector2 position, float scale = 1.0f)
            : base("Images/Tiles/GreenTile", scale)
        {
            this.position = position;
            Health = 1;
        }
    }
}
