/*
 * An enemy with the enemyBlack1 sprite and five health, starting at the given position and moving
 * right at 150.
 */
using Microsoft.Xna.Framework;


namespace Arkanoid
{
    class BlackEnemy : Enemy
    {
        public BlackEnemy(Vector2 position) : base("Images/Enemies/enemyBlack1")
        {
            Reset();
            this.position = position;
            this.velocity = new Vector2(150, 0);
            this.Health = 5;

        }
    }
    
}
