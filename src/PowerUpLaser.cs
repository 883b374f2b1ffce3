/*
 * A pickup drawn with the bullet sprite that starts at the given position and falls at 100.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class PowerUpLaser : PowerUp
    {

        public PowerUpLaser(Vector2 position) : base("Images/PlayerAssets/bullet")
        {
            this.position = position;
            velocity = new Vector2(0, 100);

        }
    }
}
