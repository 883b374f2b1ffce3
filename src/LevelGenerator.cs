/*
 * Builds the random contents of a level. GenerateBricks lays out a horizontally centred grid of
 * randomly coloured bricks. GenerateEnemies scatters a given number of randomly chosen enemies
 * over the lower-middle screen. Each call returns a fresh GameObjectList, reading only the shared
 * screen size and random source.
 */
using Microsoft.Xna.Framework;
using System;


namespace Arkanoid
{
    class LevelGenerator
    {
        // Used to calculate the x-value of a brick [CONVENIENCE METHOD]
        private static float calculateX(int maxBricks, int nBrick, float blockSpacing, float width)
            =>
                (GameEnvironment.Screen.X / 2 - 30) - (maxBricks / 2) * width - ((maxBricks - 1) / 2) * blockSpacing + ((nBrick * blockSpacing) + (nBrick * width));


        /// <summary>
        /// maxBricks.X gives the column count and maxBricks.Y the row count; a zero in either
        /// returns an empty list.
        /// </summary>
        public static GameObjectList GenerateBricks(Vector2 maxBricks)
        {
            GameObjectList bricks = new GameObjectList();

            // Top row y; row r sits at 65 + 30r, so rows 0 to 2 are at 65, 95 and 125.
            float height = 65;
            // offset.X is the gap passed to calculateX, so columns step by 60 + 50 = 110. With 5
            // columns on a 1201-wide screen, x is 570 - 2*50 - 2*60 + 110*column, giving 350, 460
            // and so on up to 790.
            Vector2 offset = new Vector2(60, 30);
            Vector2 brickSize = new Vector2(50, 16);

            for (int column = 0; column < maxBricks.X; column++)
            {
                for (int row = 0; row < maxBricks.Y; row++)
                {
                    // Each value 0 to 9 has a case. DarkBlueBrick sits under both 0 and 3, so it
                    // is picked twice as often as any other colour.
                    switch (GameEnvironment.Random.Next(0, 10))
                    {
                        case 0:
                            // Every case builds the same position and scale; only the brick type
                            // differs.
                            bricks.Add(new DarkBlueBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 1:
                            bricks.Add(new YellowBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 2:
                            bricks.Add(new RedBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 3:
                            bricks.Add(new DarkBlueBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 4:
                            bricks.Add(new GreenBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 5:
                            bricks.Add(new BrownBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 6:
                            bricks.Add(new DarkGreenBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 7:
                            bricks.Add(new GreyBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 8:
                            bricks.Add(new OrangeBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break;
                        case 9:
                            bricks.Add(new PurpleBrick(new Vector2(calculateX(Convert.ToInt32(maxBricks.X), column, offset.X, brickSize.X), height + (row * offset.Y)), 1.0f));
                            break; 
                    }
                }
            }

            return bricks;
        }

        /// <summary>
        /// Each iteration picks one of three enemy types; a zero or negative count gives an empty
        /// list.
        /// </summary>
        public static GameObjectList GenerateEnemies(int maxEnemies)
        {
            GameObjectList enemies = new GameObjectList();


            for (int i = 0; i < maxEnemies; i++)
            {
                switch (GameEnvironment.Random.Next(0, 3))
                {
                    case 0:
                        // y runs from half the screen height up to 200 above the bottom: 332 up to
                        // 465 on a 665-high screen. An enemy spawned within its own width of the
                        // right edge reverses on its first update.
                        enemies.Add(new BlackEnemy(new Vector2(GameEnvironment.Random.Next(0, GameEnvironment.Screen.X), GameEnvironment.Random.Next(GameEnvironment.Screen.Y / 2, GameEnvironment.Screen.Y - 200))));
                        break;
                    case 1:
                        enemies.Add(new BlueEnemy(new Vector2(GameEnvironment.Random.Next(0, GameEnvironment.Screen.X), GameEnvironment.Random.Next(GameEnvironment.Screen.Y / 2, GameEnvironment.Screen.Y - 200))));
                        break;
                    case 2:
                        enemies.Add(new RedEnemy(new Vector2(GameEnvironment.Random.Next(0, GameEnvironment.Screen.X), GameEnvironment.Random.Next(GameEnvironment.Screen.Y / 2, GameEnvironment.Screen.Y - 200))));
                             
                        break;
                }
            }
            

            return enemies;
            
        }
    }
    
}
