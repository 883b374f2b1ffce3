/*
 * A brick drawn with the dark green tile, given health 2 and placed at the given position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


namespace Arkanoid
{
    class DarkGreenBrick : Brick
    {
        public DarkGreenBrick(Vector2 position, float scale = 1.0f)            
            : base("Images/Tiles/DarkGreenTile", scale)
        {
            this.position = position;
            Health = 2;
        }
    }
}
