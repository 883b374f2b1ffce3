/*
 * A pickup drawn with the ball sprite, reset and then placed at the given position, falling at
 * 100.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class PowerUpLife : PowerUp
    {
        public PowerUpLife(Vector2 position) : base("Images/PlayerAssets/Ball")
        {
            Reset();
            this.position = position;

            velocity = new Vector2(0, 100);
        }

        
    }
}
