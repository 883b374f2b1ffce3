/*
 * Sets the window to 1201 by 665 and applies it. Registers the four named game states with the
 * state manager and starts on the main menu.
 */
namespace Arkanoid
{
    public class Arkanoid : GameEnvironment
    {
        
        protected override void LoadContent()
        {
            base.LoadContent();
            screen.X = 1201;
            screen.Y = 665;

            ApplyResolutionSettings(false);


            // Adding all states to be used
            gameStateManager.AddGameState("MainMenuState", new MainMenuState());
            gameStateManager.AddGameState("PlayingState", new PlayingState());
            gameStateManager.AddGameState("ParticleTestingState", new ParticleTestingState());
            gameStateManager.AddGameState("GameOverState", new GameOverState());

            // Switches by the same string key the state was registered under above.
            gameStateManager.SwitchTo("MainMenuState");
        }
    }
}
