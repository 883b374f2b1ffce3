/*
 * A game object that draws a string in a loaded font at its global position, white unless Color is
 * changed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class TextGameObject : GameObject
{
    protected SpriteFont spriteFont;
    protected Color color;
    protected string text;
    
    public TextGameObject(string assetname, int layer = 0, string id = "") : base(layer, id)
    {
        // The font is loaded once here, when the object is constructed.
        spriteFont = GameEnvironment.AssetManager.Content.Load<SpriteFont>(assetname);
        color = Color.White;
    }

    public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
    {
        if (visible)
            spriteBatch.DrawString(spriteFont, text, GlobalPosition, color);
    }

    public Color Color
    {
        get { return color; }
        set { color = value; }
    }
    public string Text
    {
        get { return text; } 
        set { text = value; }
    }

    public Vector2 Size
    {
        // Measures the current text in this font, giving width and height in pixels.
        get { return spriteFont.MeasureString(text); }
    }

}
