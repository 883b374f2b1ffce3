using Microsoft.Xna.Framework.Input;

/// <summary>
/// The keyboard of this frame and of the one before, so a press is seen once.
/// </summary>
public class InputHelper
{
    KeyboardState currentKeyboardState, previousKeyboardState;

    public void Update()
    {
        previousKeyboardState = currentKeyboardState;
        currentKeyboardState = Keyboard.GetState();
    }

    public bool KeyPressed(Keys k)
    {
        return currentKeyboardState.IsKeyDown(k) && previousKeyboardState.IsKeyUp(k);
    }

    public bool IsKeyDown(Keys k)
    {
        return currentKeyboardState.IsKeyDown(k);
    }
}
