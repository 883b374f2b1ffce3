using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

/// <summary>
/// A texture loaded by asset name, with its pixels for per-pixel collisions. Every sheet here
/// holds one frame, so sheetIndex 0 is the whole texture.
/// </summary>
public class SpriteSheet
{
    protected Texture2D sprite;
    protected Color[] pixels;
    protected bool mirror;

    public SpriteSheet(string assetName, int sheetIndex = 0)
    {
        sprite = GameEnvironment.AssetManager.Content.Load<Texture2D>(assetName);
    }

    public void Draw(SpriteBatch spriteBatch, Vector2 position, Vector2 origin)
    {
        SpriteEffects spriteEffects = mirror ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
        spriteBatch.Draw(sprite, position, null, Color.White, 0.0f, origin, 1.0f, spriteEffects, 0.0f);
    }

    /// <summary>
    /// True where the pixel at (x, y) of the drawn sprite is not fully transparent; the pixels are
    /// read from the texture at the first call.
    /// </summary>
    public bool IsTranslucent(int x, int y)
    {
        if (pixels == null)
        {
            pixels = new Color[sprite.Width * sprite.Height];
            sprite.GetData(pixels);
        }
        if (mirror)
            x = Width - 1 - x;
        return pixels[y * Width + x].A != 0;
    }

    public Texture2D Sprite
    {
        get { return sprite; }
    }

    public int Width
    {
        get { return sprite.Width; }
    }

    public int Height
    {
        get { return sprite.Height; }
    }

    public bool Mirror
    {
        get { return mirror; }
        set { mirror = value; }
    }
}
