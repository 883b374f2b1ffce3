/*
 * An enemy with five health moving right at 150 that also steps 50 pixels down each time it
 * reverses at a screen edge.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class BlueEnemy : Enemy
    {
        public BlueEnemy(Vector2 position) : base("Images/Enemies/enemyBlue2")
        {
            this.position = position;
            this.velocity = new Vector2(150,0);
            this.Health = 5;

        }

        public override void ToggleDir()
        {
            base.ToggleDir();
            this.position.Y += 50;
        }

    }
}
