/*
 * An enemy with the enemyRed4 sprite and five health, starting at the given position and moving
 * right at 150.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class RedEnemy : Enemy
    {
        public RedEnemy(Vector2 position) : base("Images/Enemies/enemyRed4")
        {
            Reset();
            this.position = position;
            this.velocity = new Vector2(150, 0);
            this.Health = 5;

        }

    }
}
