/*
 * The screen size, random source, asset manager and state manager sit in static fields, so any
 * object can reach them through the static properties. Because they are static, the last
 * GameEnvironment constructed replaces them for everyone. The constructor fills all of them except
 * screen. A subclass must therefore assign screen before calling ApplyResolutionSettings. Draw
 * wraps the current state's drawing in a single SpriteBatch Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

/// <summary>
/// The MonoGame Game the states run in: each frame it reads the keys, hands them to the current
/// state, updates it and draws it.
/// </summary>
public class GameEnvironment : Game
{
    protected GraphicsDeviceManager graphics;
    protected SpriteBatch spriteBatch;
    protected InputHelper inputHelper;
    protected static Point screen;
    protected static GameStateManager gameStateManager;
    protected static Random random;
    protected static AssetManager assetManager;

    public GameEnvironment()
    {
        graphics = new GraphicsDeviceManager(this);
        Content.RootDirectory = "Content";
        inputHelper = new InputHelper();
        gameStateManager = new GameStateManager();
        random = new Random();
        assetManager = new AssetManager(Content);
    }

    public static Point Screen
    {
        get { return screen; }
    }

    public static Random Random
    {
        get { return random; }
    }

    public static AssetManager AssetManager
    {
        get { return assetManager; }
    }

    public static GameStateManager GameStateManager
    {
        get { return gameStateManager; }
    }

    protected void ApplyResolutionSettings(bool fullScreen)
    {
        graphics.IsFullScreen = fullScreen;
        // screen is not assigned anywhere in this class, so until a subclass sets it the default
        // Point (0, 0) is what gets requested.
        graphics.PreferredBackBufferWidth = screen.X;
        graphics.PreferredBackBufferHeight = screen.Y;
        graphics.ApplyChanges();
    }

    protected override void LoadContent()
    {
        // LoadContent runs once the graphics device exists, which SpriteBatch needs, and Draw
        // relies on this batch.
        spriteBatch = new SpriteBatch(GraphicsDevice);
    }

    protected override void Update(GameTime gameTime)
    {
        // Keys are read before HandleInput so the state sees this frame's keyboard and KeyPressed
        // compares it with the last frame's.
        inputHelper.Update();
        gameStateManager.HandleInput(inputHelper);
        gameStateManager.Update(gameTime);
    }

    protected override void Draw(GameTime gameTime)
    {
        GraphicsDevice.Clear(Color.Black);
        spriteBatch.Begin();
        gameStateManager.Draw(gameTime, spriteBatch);
        spriteBatch.End();
    }
}
