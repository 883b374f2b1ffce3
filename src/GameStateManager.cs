using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

/// <summary>
/// Holds the states by name and runs the current one; SwitchTo keeps a state as it was left.
/// </summary>
public class GameStateManager
{
    Dictionary<string, IGameLoopObject> gameStates = new Dictionary<string, IGameLoopObject>();
    IGameLoopObject currentGameState;

    public void AddGameState(string name, IGameLoopObject state)
    {
        gameStates[name] = state;
    }

    public void SwitchTo(string name)
    {
        currentGameState = gameStates[name];
    }

    public void HandleInput(InputHelper inputHelper)
    {
        currentGameState.HandleInput(inputHelper);
    }

    public void Update(GameTime gameTime)
    {
        currentGameState.Update(gameTime);
    }

    public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
    {
        currentGameState.Draw(gameTime, spriteBatch);
    }
}
