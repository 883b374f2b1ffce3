/*
 * Runs one round of Arkanoid. Each frame it moves every child, then checks the ball, bullets and
 * power-ups against the paddle, bricks and enemies, adding score and spawning particle effects.
 * When every brick and enemy is gone, the level limits grow and Reset rebuilds the round while
 * score and life icons carry over. A ball lost below the screen spends a life, or switches to the
 * game-over state when none are left. Screen shake is a short random jitter of this state's own
 * position, restarted by hits and shots.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Arkanoid
{
    class PlayingState : GameObjectList
    {
        Paddle thePaddle;
        Ball theBall;
        GameObjectList particleSystems;
        GameObjectList bricks;
        GameObjectList bullets;
        GameObjectList enemies;
        GameObjectList powerUps;
        /// <summary>
        /// Holds the life icons; each lost ball removes the last-added, rightmost one.
        /// </summary>
        GameObjectList sLives;
        Random random;
        Score score;
        bool screenShake;
        int frameCount;
        /// <summary>
        /// Shake lasts until frameCount exceeds this, so a trigger jitters for 11 frames.
        /// </summary>
        int screenShakeTime = 10;
        int lives = 2;
        /// <summary>
        /// Level size passed to LevelGenerator. After each cleared wave X grows by 2 while below 18
        /// (1, 3, ... 17, 19) and Y by 1 up to 6.
        /// </summary>
        Vector2 maxBricks = new Vector2(1, 1);
        int maxEnemies = 1;
        public PlayingState()
            : base(0, "")
        {
            GameEnvironment.AssetManager.StopMusic();
            // GameOverReset must come first, because Reset adds the score and sLives objects it
            // creates.
            GameOverReset();
            Reset();
        }

        public override void Reset()
        {
            GameEnvironment.AssetManager.PlayMusic("Music/bensound-funnysong", true);
            // Clearing the children drops every object of the previous round before the new ones
            // are added.
            children.Clear();
            base.Reset();
            Add(new SpriteGameObject("Images/Backgrounds/Background", 0, ""));
            thePaddle = new Paddle();
            theBall = new Ball(new Vector2(GameEnvironment.Screen.X / 2, GameEnvironment.Screen.Y / 2));
            bullets = new GameObjectList(0, "");
            bricks = new GameObjectList(0, "");
            enemies = new GameObjectList(0, "");
            particleSystems = new GameObjectList(0, "");
            random = new Random();
            powerUps = new GameObjectList(0, "");
            this.Add(theBall);
            // Bricks and enemies are generated from the current limits, so each wave is built from
            // the grown maxBricks and maxEnemies.
            bricks = LevelGenerator.GenerateBricks(maxBricks);
            enemies = LevelGenerator.GenerateEnemies(maxEnemies);
            this.Add(bullets);
            Add(thePaddle);
            Add(thePaddle);
            Add(theBall);
            Add(bullets);
            Add(powerUps);
            Add(particleSystems);
            // Score and sLives are not recreated here, so they keep their state across waves.
            Add(score);
            Add(bricks);
            Add(enemies);
            Add(sLives);
        }

        public override void Update(GameTime gameTime)
        {
            // Children move first, so collisions are tested against this frame's positions.
            base.Update(gameTime);
            if (theBall.CollidesWith(thePaddle))
            {
                theBall.ToggleVelocity();
                particleSystems.Add(new ParticleSysGameObject("Images/ParticleAssets/spr_spark", new Vector2(theBall.Position.X, theBall.Position.Y), new Vector2(400, 20), 0.1f, 25, 25, false));
            }
            // Walks backwards so that removing a brick does not shift the indexes still to be
            // visited. The ball bounces once a frame, however many bricks and enemies it hits.
            bool bounced = false;
            for (int reverseindex = bricks.Children.Count - 1; reverseindex >= 0; reverseindex--)
            {
                if (theBall.CollidesWith(bricks.Children[reverseindex] as Brick))
                {
                    // Any brick hit restarts the shake countdown.
                    screenShake = true;
                    frameCount = 0;
                    Brick brick = bricks.Children[reverseindex] as Brick;
                    // A brick at Health 0 is destroyed by this hit; otherwise it loses one point.
                    // A brick with Health 2 therefore takes three hits and yields 30 points, 10
                    // per hit.
                    if (brick.Health == 0)
                    {
                        // Bricks flagged with an item drop a laser power-up where they stood.
                        if (brick.hasitem)
                        {
                            powerUps.Add(new PowerUpLaser(new Vector2(brick.Position.X, brick.Position.Y)));
                        }
                        bricks.Remove(bricks.Children[reverseindex]);
                        GameEnvironment.AssetManager.PlaySound("Music/blockExplosion");
                        if (!bounced)
                        {
                            theBall.ToggleVelocity();
                        }
                        particleSystems.Add(new ParticleSysGameObject("Images/ParticleAssets/spr_dust", new Vector2(theBall.Position.X, theBall.Position.Y), new Vector2(400, 400), 0.1f, 25, 10, false));
                        score.GameScore += 10;
                    }
                    else
                    {
                        if (!bounced)
                        {
                            theBall.ToggleVelocity();
                        }
                        brick.Health--;
                        score.GameScore += 10;
                        particleSystems.Add(new ParticleSysGameObject("Images/ParticleAssets/spr_dust", new Vector2(theBall.Position.X, theBall.Position.Y), new Vector2(400, 400), 0.1f, 25, 10, false));
                    }
                    bounced = true;
                }
            }
            // A wave is cleared only when both the bricks and the enemies are gone.
            if (bricks.Children.Count == 0 && enemies.Children.Count == 0)
            {
                if (maxBricks.X < 18)
                {
                    maxBricks.X += 2;
                }
                if (maxBricks.Y < 6)
                {
                    maxBricks.Y++;
                }
                if (maxEnemies < 20)
                {
                    maxEnemies++;
                }
                // Reset runs before GameWave is raised; score survives because Reset does not
                // replace it.
                Reset();
                score.GameWave += 1;
            }
            // Enemies die on a single hit, scoring 10 and counting a kill.
            for (int reverseindex = enemies.Children.Count - 1; reverseindex >= 0; reverseindex--)
            {
                if(theBall.CollidesWith(enemies.Children[reverseindex] as Enemy))
                {
                    enemies.Remove(enemies.Children[reverseindex]);
                    score.EnemyKills += 1;
                    score.GameScore += 10;
                    if (!bounced)
                    {
                        theBall.ToggleVelocity();
                    }
                    bounced = true;
                    
                }
            }
            // A particle system is dropped once fewer than 5 of its particles remain.
            for (int reverseindex = particleSystems.Children.Count - 1; reverseindex >= 0; reverseindex--)
            {
                if((particleSystems.Children[reverseindex] as ParticleSysGameObject).particles.Count < 5)
                {
                    particleSystems.Remove(particleSystems.Children[reverseindex]);
                }
            }
            // With lives at 2, the first two lost balls drop lives to 1 and then 0, and the third
            // ends the game. The paddle's own life count can also end it.
            if (theBall.Position.Y >= GameEnvironment.Screen.Y)
            {
                if (thePaddle.getLives == 0 || lives < 1)
                {
                    // The round is rebuilt right after switching, so a fresh game is ready if this
                    // state is entered again.
                    GameEnvironment.GameStateManager.SwitchTo("GameOverState");
                    GameOverReset();
                    Reset();
                }
                else
                {
                    lives--;
                    sLives.Children.Remove(sLives.Children[sLives.Children.Count - 1]);
                    theBall.Reset();
                    thePaddle.Death();
                }
            }
            // Each bullet damages at most one brick and is removed on contact. The inner break
            // stops testing against bricks once the bullet is gone.
            for (int reverseindex = bullets.Children.Count - 1; reverseindex >= 0; reverseindex--)
            {
                Bullet bullet = bullets.Children[reverseindex] as Bullet;
                for (int index = bricks.Children.Count - 1; index >= 0; index--)
                {
                    if(bullet.CollidesWith(bricks.Children[index] as Brick))
                    {
                        Brick brick = bricks.Children[index] as Brick;
                        if(brick.Health == 0)
                        {
                            bricks.Remove(bricks.Children[index]);
                            GameEnvironment.AssetManager.PlaySound("Music/blockExplosion");
                            particleSystems.Add(new ParticleSysGameObject("Images/ParticleAssets/spr_dust", new Vector2(bullet.Position.X, bullet.Position.Y), new Vector2(400, 400), 0.1f, 25, 10, false));
                            bullets.Children.RemoveAt(reverseindex);
                            score.GameScore += 10;
                            break;
                        }
                        bullets.Children.RemoveAt(reverseindex);
                        brick.Health--;
                        score.GameScore += 10;
                            particleSystems.Add(new ParticleSysGameObject("Images/ParticleAssets/spr_dust", new Vector2(bullet.Position.X, bullet.Position.Y), new Vector2(400, 400), 0.1f, 25, 10, false));
                        break;
                    }
                }
            }
            // The offset accumulates each frame, with each axis moving between -1.00 and 0.99
            // pixels. It is snapped back to zero when the shake ends.
            if (screenShake)
            {
                frameCount++;
                position += new Vector2(random.Next(-100, 100) / 100f, random.Next(-100, 100) / 100f);
                if(frameCount > screenShakeTime)
                {
                    position = Vector2.Zero;
                    screenShake = false;
                    frameCount = 0;
                }
            }
            // Touching a power-up lets the paddle shoot; nothing in this state clears canShoot
            // again.
            for (int reverseindex = powerUps.Children.Count - 1; reverseindex >= 0; reverseindex--)
            {
                 if(thePaddle.CollidesWith(powerUps.Children[reverseindex] as PowerUp))
                {
                    powerUps.Remove(powerUps.Children[reverseindex]);
                    thePaddle.canShoot = true;
                }
            }
        }

        /// <summary>
        /// Restores the score, wave limits and lives of a new game. The loop runs through lives
        /// inclusive, so it creates 3 icons at Screen.X minus 100, 65 and 30, at height 20.
        /// </summary>
        public void GameOverReset()
        {
            score = new Score();
            maxBricks = new Vector2(1, 1);
            maxEnemies = 1;
            lives = 2;
            sLives = new GameObjectList(0, "");
            for (int index = 0; index <= lives; index ++)
            {
                sLives.Add(new Life(new Vector2((GameEnvironment.Screen.X - 100) + (35 * index), 20), 1.2f));
            }
        }
        public override void HandleInput(InputHelper inputHelper)
        {
            // Children handle input first; the keys below then act on the paddle and ball.
            base.HandleInput(inputHelper);
            // Space fires a bullet 50 pixels above the paddle when shooting is enabled, and calls
            // setCanMove on the ball in every case.
            if(inputHelper.KeyPressed(Microsoft.Xna.Framework.Input.Keys.Space))
            {
                if (thePaddle.canShoot)
                {
                    bullets.Add(new Bullet(new Vector2(thePaddle.Position.X, thePaddle.Position.Y - 50)));
                    GameEnvironment.AssetManager.PlaySound("Music/laserShot");
                    screenShake = true;
                    frameCount = 0;
                }
                theBall.setCanMove();
            }

            // While Left is held and the ball touches the paddle, rightward motion is reversed
            // with extra leftward push. Leftward speed grows by 0.2 per step while X is above -4.
            // Both steps can apply in one frame: X = 3 becomes -3.2 and then -3.4.
            if (inputHelper.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Left))
            {
                if (theBall.CollidesWith(thePaddle) && theBall.Velocity.X > 0)
                {
                    theBall.Velocity = new Vector2(theBall.Velocity.X * -1 - 0.2f, theBall.Velocity.Y);
                }
                if (theBall.CollidesWith(thePaddle) && theBall.Velocity.X > -4)
                {
                    theBall.Velocity = new Vector2(theBall.Velocity.X - 0.2f, theBall.Velocity.Y);
                }
            }
            // Mirrors the Left handling. X = -3 becomes 3.2 and then 3.4, and rightward speed
            // grows only while X is below 4.
            if (inputHelper.IsKeyDown(Microsoft.Xna.Framework.Input.Keys.Right))
            {
                if (theBall.CollidesWith(thePaddle) && theBall.Velocity.X < 0)
                {
                    theBall.Velocity = new Vector2(theBall.Velocity.X * -1 + 0.2f, theBall.Velocity.Y);
                }
                if (theBall.CollidesWith(thePaddle) && theBall.Velocity.X < 4)
                {
                    theBall.Velocity = new Vector2(theBall.Velocity.X + 0.2f, theBall.Velocity.Y);
                }
            }
        }
    }
}
