/*
 * A bullet sprite that starts at the given position with a vertical velocity of -500, so it
 * travels up the screen.
 */
using Microsoft.Xna.Framework;

namespace Arkanoid
{
    class Bullet : SpriteGameObject
    {
        float bulletSpeed;

        public Bullet(Vector2 position) : base("Images/PlayerAssets/bullet")
        {
            this.position = position;
            this.bulletSpeed = -500f;
            this.velocity.Y = bulletSpeed;

        }


    }
}
