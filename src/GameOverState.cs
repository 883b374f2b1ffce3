/*
 * A game-over screen that shows one background image. When space is pressed it switches the state
 * manager back to the playing state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Arkanoid
{
    class GameOverState : GameObjectList
    {
        public GameOverState()
        {
            Add(new SpriteGameObject("Images/Backgrounds/GameOver"));
           
        }

        public override void HandleInput(InputHelper inputHelper)
        {
            // Base handling runs first so child objects still get input.
            base.HandleInput(inputHelper);
            if (inputHelper.KeyPressed(Keys.Space))
            {
                GameEnvironment.GameStateManager.SwitchTo("PlayingState");
            }
        }
    }
}
