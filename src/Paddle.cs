/*
 * The player's paddle. Arrow keys set its horizontal velocity, and Update moves it and wraps it
 * from one screen side to the other. Death spends a life and resets the paddle to the bottom
 * centre, keeping the remaining life count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Arkanoid
{
    class Paddle : SpriteGameObject
    {
        private int lives;


        private float movementSpeed;

        public bool canShoot = false;

        public Paddle() : base("Images/PlayerAssets/Paddle")
        {
            Reset();
        }

        public override void Reset()
        {
            base.Reset();
            this.canShoot = false;
            this.lives = 3;
            this.movementSpeed = 5f;
            position = new Vector2(GameEnvironment.Screen.X / 2, GameEnvironment.Screen.Y - 50);
            Origin = Center;
            // Velocity.X stays at 5 after a reset until HandleInput sets or clears it.
            velocity.X = movementSpeed;

        }

        public override void HandleInput(InputHelper inputHelper)
        {
            base.HandleInput(inputHelper);

            // With neither arrow held the paddle stops; if both are held Right wins because its
            // check runs last.
            if (!inputHelper.IsKeyDown(Keys.Left) && !inputHelper.IsKeyDown(Keys.Right))
                velocity = Vector2.Zero;
            if (inputHelper.IsKeyDown(Keys.Left))
                velocity.X = -movementSpeed;
            if (inputHelper.IsKeyDown(Keys.Right))
                velocity.X = movementSpeed;
       
        }

        public void ToggleCanShoot()
        {
            canShoot = !canShoot;
        }

        public float getLives
        {
            get
            {
                return lives;
            }
        }

        public void Death()
        {
            lives--;
            visible = false;
            Respawn();
        }

        public void Respawn()
        {
            // Reset puts lives back to 3, so the count is saved first and restored after.
            int remainingLives = lives;
            Reset();
            lives = remainingLives;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            position += velocity;
            // Wrapping uses the centre point, since origin is Center: past x 1201 it jumps to 0,
            // and below 0 it jumps to 1201.
            if (position.X > GameEnvironment.Screen.X)
            {
                position.X = 0;
            }
            if (position.X < 0)
            {
                position.X = GameEnvironment.Screen.X;
            }

        }


    }
}
