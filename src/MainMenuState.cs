/*
 * A title screen showing one menu background. Pressing space switches the shared state manager to
 * the playing state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Arkanoid
{
    class MainMenuState : GameObjectList
    {
        public MainMenuState()
        {
            Add(new SpriteGameObject("Images/Backgrounds/Menu"));
        }

        public override void HandleInput(InputHelper inputHelper)
        {
            // Base input handling runs before the key check so children still receive input.
            base.HandleInput(inputHelper);
            if (inputHelper.KeyPressed((Keys.Space)))
            { 
                GameEnvironment.GameStateManager.SwitchTo("PlayingState");
            }
        }
    }
}
