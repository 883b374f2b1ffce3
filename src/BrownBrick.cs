/*
 * A brick with the brown tile and health 4, placed at the given position.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class BrownBrick : Brick
    {
        public BrownBrick(Vector2 position, float scale = 1.0f)
            : base("Images/Tiles/BrownTile", scale)
        {
            this.position = position;
            Health = 4;
        }

    }
}
