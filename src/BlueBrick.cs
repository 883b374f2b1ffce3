/*
 * A brick with the blue tile and health 2, placed at the given position.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class BlueBrick : Brick
    {
        public BlueBrick(Vector2 position, float scale = 1.0f)
            : base("Images/Tiles/BlueTile", scale)
        {
            this.position = position;
            Health = 2;
        }
    }
}
