/*
 * Drives the running game through GameFixture: each test body runs on the game's thread, puts the
 * state manager into a chosen state, sets objects' fields directly, runs whole frames with given
 * keys held, then reads private fields by reflection. All tests share one game, so each starts by
 * switching state or calling NewGame instead of relying on what another test left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Arkanoid.Tests
{
    public class GameTests : IClassFixture<GameFixture>
    {
        readonly GameFixture fixture;

        public GameTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        void Frame(params Keys[] keys) => fixture.Frame(keys);

        /// <summary>
        /// Casts the field found by GameFixture.Field, which only searches fields declared on the
        /// object's own runtime type; a wrong T throws InvalidCastException.
        /// </summary>
        static T Get<T>(object obj, string name) => (T)GameFixture.Field(obj, name);

        static Dictionary<string, IGameLoopObject> States => Get<Dictionary<string, IGameLoopObject>>(GameEnvironment.GameStateManager, "gameStates");

        static object Current => GameFixture.Field(GameEnvironment.GameStateManager, "currentGameState");

        /// <summary>
        /// A new game in PlayingState, as after game over, with the generated bricks and enemies
        /// swapped for the given ones.
        /// </summary>
        static PlayingState NewGame(GameObject[] bricks, GameObject[] enemies)
        {
            PlayingState playing = (PlayingState)States["PlayingState"];
            // Switching first makes the following frames run this state even when a test left
            // another one current.
            GameEnvironment.GameStateManager.SwitchTo("PlayingState");
            playing.GameOverReset();
            playing.Reset();
            // The lists are cleared after both resets so only the objects a test supplies remain
            // in play.
            Get<GameObjectList>(playing, "bricks").Children.Clear();
            Get<GameObjectList>(playing, "enemies").Children.Clear();
            // Objects go in through Add, not Children.Add, so each one's Parent is the list and
            // its GlobalPosition includes the list's offset.
            foreach (GameObject brick in bricks)
                Get<GameObjectList>(playing, "bricks").Add(brick);
            foreach (GameObject enemy in enemies)
                Get<GameObjectList>(playing, "enemies").Add(enemy);
            return playing;
        }

        /// <summary>
        /// This brick keeps the brick list from being empty, which the wave test shows would start
        /// a new wave; it sits at (100, 300), away from where the tests put the ball.
        /// </summary>
        static Brick FarBrick() => new GreyBrick(new Vector2(100, 300));

        [Fact]
        public void Start_ShowsMainMenuWithAllStatesAndMusic() => fixture.On(() =>
        {
            // LoadedState was captured after the fixture's first frame, before any test switched
            // state.
            Assert.IsType<MainMenuState>(fixture.LoadedState);
            Assert.Equal(new[] { "MainMenuState", "PlayingState", "ParticleTestingState", "GameOverState" }, States.Keys);
            Assert.Equal(new Point(1201, 665), new Point(fixture.Game.GraphicsDevice.PresentationParameters.BackBufferWidth, fixture.Game.GraphicsDevice.PresentationParameters.BackBufferHeight));
            Assert.Equal(MediaState.Playing, MediaPlayer.State);
        });

        [Fact]
        public void MainMenu_SpaceStartsPlay() => fixture.On(() =>
        {
            GameEnvironment.GameStateManager.SwitchTo("MainMenuState");
            // A keyless frame first leaves Space up in the previous keyboard state, as KeyPressed
            // needs it up before and down now.
            Frame();
            Frame(Keys.Space);
            Assert.IsType<PlayingState>(Current);
        });

        [Fact]
        public void Paddle_MovesStopsAndWraps() => fixture.On(() =>
        {
            PlayingState playing = NewGame(new[] { FarBrick() }, new GameObject[0]);
            Paddle paddle = Get<Paddle>(playing, "thePaddle");
            float start = paddle.Position.X;
            Frame(Keys.Right);
            Assert.True(paddle.Position.X > start);
            float moved = paddle.Position.X;
            // With no key held, the paddle stops at once rather than gliding on.
            Frame();
            Assert.Equal(moved, paddle.Position.X);

            // From the last pixel column, one Right frame must bring the paddle round to the left
            // edge, and two Left frames bring it back near the right one.
            paddle.Position = new Vector2(GameEnvironment.Screen.X - 1, paddle.Position.Y);
            Frame(Keys.Right);
            Assert.InRange(paddle.Position.X, 0, 20);
            Frame(Keys.Left);
            Frame(Keys.Left);
            Assert.InRange(paddle.Position.X, GameEnvironment.Screen.X - 30, GameEnvironment.Screen.X);
        });

        [Fact]
        public void Ball_LaunchesFallsAndBouncesOffTopAndSides() => fixture.On(() =>
        {
            PlayingState playing = NewGame(new[] { FarBrick() }, new GameObject[0]);
            Ball ball = Get<Ball>(playing, "theBall");
            Vector2 start = ball.Position;
            // Before launch, two frames leave the ball's height unchanged to 0 decimal places.
            Frame();
            Frame();
            Assert.Equal(start.Y, ball.Position.Y, 0);
            Frame(Keys.Space);
            Assert.True(ball.Position.Y > start.Y);
            Assert.True(ball.Velocity.Y > 1);

            // Two pixels below the top and rising, the ball must be turned downward in one frame;
            // the next case does the same at the right edge.
            ball.Position = new Vector2(600, 2);
            ball.Velocity = new Vector2(0, -3);
            Frame();
            Assert.True(ball.Velocity.Y > 0);
            ball.Position = new Vector2(GameEnvironment.Screen.X - 1, 300);
            ball.Velocity = new Vector2(3, 0);
            Frame();
            Assert.True(ball.Velocity.X < 0);
        });

        [Fact]
        public void Ball_BouncesOffPaddleWithSparksAndIsSteered() => fixture.On(() =>
        {
            PlayingState playing = NewGame(new[] { FarBrick() }, new GameObject[0]);
            Ball ball = Get<Ball>(playing, "theBall");
            Paddle paddle = Get<Paddle>(playing, "thePaddle");
            GameObjectList particleSystems = Get<GameObjectList>(playing, "particleSystems");
            Frame(Keys.Space);
            // Fifteen pixels above the paddle and falling, the ball meets the paddle in the next
            // frame, and that bounce adds exactly one spark system.
            ball.Position = paddle.Position - new Vector2(0, 15);
            ball.Velocity = new Vector2(1, 2);
            Frame();
            Assert.True(ball.Velocity.Y < 0);
            Assert.Single(particleSystems.Children);

            ball.Position = paddle.Position - new Vector2(0, 15);
            // Holding Left during the contact steers the ball to the left.
            Frame(Keys.Left);
            Assert.True(ball.Velocity.X < 0);

            // Thirty frames are enough for the spark system to leave the list.
            for (int i = 0; i < 30; i++)
                Frame();
            Assert.Empty(particleSystems.Children);
        });

        [Fact]
        public void Brick_HitTakesHealthThenBreaksAndShakesTheScreen() => fixture.On(() =>
        {
            Brick brick = new GreenBrick(new Vector2(600, 200));
            PlayingState playing = NewGame(new[] { brick, FarBrick() }, new GameObject[0]);
            Ball ball = Get<Ball>(playing, "theBall");
            GameObjectList bricks = Get<GameObjectList>(playing, "bricks");
            // The offset puts the ball inside the brick, so the hit comes in the very next frame.
            ball.Position = brick.Position + new Vector2(25, 8);
            Frame();
            // The first hit takes the health to 0 but keeps the brick; the second removes it, and
            // each hit scores 10.
            Assert.Equal(0, brick.Health);
            Assert.Equal(2, bricks.Children.Count);
            Assert.Equal(10, Get<Score>(playing, "score").GameScore);
            // The shake moves the whole state, and the ball, whose parent is the state, moves with
            // it through GlobalPosition.
            Assert.NotEqual(Vector2.Zero, playing.Position);
            Assert.Equal(playing.Position + ball.Position, ball.GlobalPosition);

            ball.Position = brick.Position + new Vector2(25, 8);
            Frame();
            Assert.DoesNotContain(brick, bricks.Children);
            Assert.Single(bricks.Children);
            Assert.Equal(20, Get<Score>(playing, "score").GameScore);

            // A ball over the seam of two bricks hits both and still bounces.
            Brick left = new GreenBrick(new Vector2(600, 200)), right = new GreenBrick(new Vector2(650, 200));
            bricks.Add(left);
            bricks.Add(right);
            ball.Position = new Vector2(650, 208);
            ball.Velocity = new Vector2(0, 2);
            Frame();
            // Both bricks lose health in one frame; two hits that each turned the ball would
            // cancel out, so a ball moving up shows it turned once.
            Assert.Equal(new[] { 0, 0 }, new[] { left.Health, right.Health });
            Assert.True(ball.Velocity.Y < 0);
        });

        [Fact]
        public void Laser_DarkBlueBrickDropsPowerUpThatLetsThePaddleShoot() => fixture.On(() =>
        {
            // With Health at 0, the first hit breaks the brick and drops the power-up.
            Brick darkBlue = new DarkBlueBrick(new Vector2(600, 200)) { Health = 0 };
            PlayingState playing = NewGame(new[] { darkBlue, FarBrick() }, new GameObject[0]);
            Ball ball = Get<Ball>(playing, "theBall");
            Paddle paddle = Get<Paddle>(playing, "thePaddle");
            GameObjectList powerUps = Get<GameObjectList>(playing, "powerUps");
            GameObjectList bullets = Get<GameObjectList>(playing, "bullets");
            ball.Position = darkBlue.Position + new Vector2(25, 8);
            Frame();
            PowerUp powerUp = Assert.IsType<PowerUpLaser>(Assert.Single(powerUps.Children));
            float fallenFrom = powerUp.Position.Y;
            Frame();
            Assert.True(powerUp.Position.Y > fallenFrom);
            Assert.False(paddle.canShoot);

            // Placed on the paddle, the power-up is caught in one frame: it leaves the list and
            // the paddle may shoot.
            powerUp.Position = paddle.Position;
            Frame();
            Assert.Empty(powerUps.Children);
            Assert.True(paddle.canShoot);

            // With shooting on, Space fires one bullet, which then moves up.
            Frame(Keys.Space);
            Bullet bullet = Assert.IsType<Bullet>(Assert.Single(bullets.Children));
            float firedFrom = bullet.Position.Y;
            Frame();
            Assert.True(bullet.Position.Y < firedFrom);

            // A brick that survives the bullet spends it, and the ball in flight keeps its course.
            Brick target = new GreenBrick(bullet.Position - new Vector2(10, 20));
            Get<GameObjectList>(playing, "bricks").Add(target);
            // The ball is moved well away and falling, so the check below shows the bullet's hit
            // did not turn it.
            ball.Position = new Vector2(300, 400);
            ball.Velocity = new Vector2(0, 2);
            Frame();
            Assert.Equal(0, target.Health);
            Assert.Empty(bullets.Children);
            Assert.True(ball.Velocity.Y > 0);
        });

        [Fact]
        public void Enemies_TurnAtTheSidesAndDieToTheBall() => fixture.On(() =>
        {
            BlueEnemy blue = new BlueEnemy(new Vector2(1100, 400));
            RedEnemy red = new RedEnemy(new Vector2(100, 400));
            PlayingState playing = NewGame(new[] { FarBrick() }, new GameObject[] { blue, red });
            // Flush with the right edge, the blue enemy is turned and lowered by 50 in one frame,
            // while the red one, far from that edge, moves right.
            blue.Position = new Vector2(GameEnvironment.Screen.X - blue.Width, 400);
            Frame();
            Assert.True(blue.Velocity.X < 0);
            Assert.Equal(450, blue.Position.Y);
            Assert.True(red.Velocity.X > 0);
            // One that starts further inside the last width turns once, not every frame.
            blue.Position = new Vector2(GameEnvironment.Screen.X - 10, 400);
            blue.Velocity = new Vector2(150, 0);
            Frame();
            // A second frame still inside the last width must not turn it back, and a Y of 450
            // shows it dropped only once.
            Frame();
            Assert.True(blue.Velocity.X < 0);
            Assert.Equal(450, blue.Position.Y);

            Ball ball = Get<Ball>(playing, "theBall");
            // Placed on the red enemy, the ball kills it in one frame, leaving only blue and
            // scoring one kill and 10 points.
            ball.Position = red.Position + new Vector2(25, 20);
            Frame();
            Assert.Equal(new GameObject[] { blue }, Get<GameObjectList>(playing, "enemies").Children);
            Assert.Equal(1, Get<Score>(playing, "score").EnemyKills);
            Assert.Equal(10, Get<Score>(playing, "score").GameScore);
        });

        [Fact]
        public void Wave_ClearedBuildsABiggerOneAndKeepsTheScore() => fixture.On(() =>
        {
            // With no bricks left, the next frame builds wave 2 with 3 * 2 bricks and 2 enemies,
            // keeping the 50 points.
            PlayingState playing = NewGame(new GameObject[0], new GameObject[0]);
            Get<Score>(playing, "score").GameScore = 50;
            Frame();
            Score score = Get<Score>(playing, "score");
            Assert.Equal(2, score.GameWave);
            Assert.Equal(50, score.GameScore);
            Assert.Equal(3 * 2, Get<GameObjectList>(playing, "bricks").Children.Count);
            Assert.Equal(2, Get<GameObjectList>(playing, "enemies").Children.Count);
        });

        [Fact]
        public void Hud_ShowsCountersAndPulsingLives() => fixture.On(() =>
        {
            PlayingState playing = NewGame(new[] { FarBrick() }, new GameObject[0]);
            Get<Score>(playing, "score").EnemyKills = 3;
            Frame();
            Assert.Equal("Wave: 1\r\nscore: 0\r\nKills: 3", Get<Score>(playing, "score").Text);
            Life life = Assert.IsType<Life>(Get<GameObjectList>(playing, "sLives").Children[0]);
            // A life icon's scale changes from one frame to the next; that change is the pulse.
            float scale = Get<float>(life, "scale");
            Frame();
            Assert.NotEqual(scale, Get<float>(life, "scale"));
        });

        [Fact]
        public void LosingTheBall_CostsALifeAndTheLastOneEndsTheGame() => fixture.On(() =>
        {
            PlayingState playing = NewGame(new[] { FarBrick() }, new GameObject[0]);
            Ball ball = Get<Ball>(playing, "theBall");
            Paddle paddle = Get<Paddle>(playing, "thePaddle");
            Get<Score>(playing, "score").GameScore = 40;
            // After NewGame, lives is 2 and there is one more life icon than lives; each loss
            // takes one of each and recentres the ball and paddle.
            for (int lost = 1; lost <= 2; lost++)
            {
                ball.Position = new Vector2(300, GameEnvironment.Screen.Y + 10);
                paddle.Position = new Vector2(100, paddle.Position.Y);
                Frame();
                Assert.Equal(2 - lost, Get<int>(playing, "lives"));
                Assert.Equal(3 - lost, Get<GameObjectList>(playing, "sLives").Children.Count);
                Assert.Equal(GameEnvironment.Screen.Y / 2, ball.Position.Y, 0);
                Assert.Equal(GameEnvironment.Screen.X / 2, paddle.Position.X, 0);
            }
            // After recentring, a ball laid on the paddle must collide with it.
            ball.Position = paddle.Position;
            Assert.True(ball.CollidesWith(paddle));

            // A loss with no lives left switches to GameOverState and at once restores lives to 2,
            // the icons to 3 and the score from 40 to 0.
            ball.Position = new Vector2(300, GameEnvironment.Screen.Y + 10);
            Frame();
            Assert.IsType<GameOverState>(Current);
            Assert.Equal(2, Get<int>(playing, "lives"));
            Assert.Equal(3, Get<GameObjectList>(playing, "sLives").Children.Count);
            Assert.Equal(0, Get<Score>(playing, "score").GameScore);
        });

        [Fact]
        public void GameOver_SpaceStartsANewGame() => fixture.On(() =>
        {
            GameEnvironment.GameStateManager.SwitchTo("GameOverState");
            // A keyless frame first, so Space counts as newly pressed.
            Frame();
            Frame(Keys.Space);
            Assert.IsType<PlayingState>(Current);
        });

        [Fact]
        public void ParticleTestScreen_WritesEachParticleUntilTheyAreGone() => fixture.On(() =>
        {
            GameEnvironment.GameStateManager.SwitchTo("ParticleTestingState");
            ParticleSysGameObject particles = Get<ParticleSysGameObject>(States["ParticleTestingState"], "ps");
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console output is captured for one frame, and finally restores it even if that frame
            // throws.
            Console.SetOut(output);
            try
            {
                Frame();
            }
            finally
            {
                Console.SetOut(console);
            }
            // The first frame writes a line per particle, including one for particle #49, and
            // moves the particles.
            Assert.Contains("Particle #49\t- Position: ", output.ToString());
            Assert.NotEqual(Vector2.Zero, particles.particles[0].Position);
            // Lifespans count updates and this system does not repeat, so after 15 more frames
            // none are left.
            for (int i = 0; i < 15; i++)
                Frame();
            Assert.Empty(particles.particles);
        });
    }
}
