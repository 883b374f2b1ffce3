/*
 * Draws the sprite at its GlobalPosition around origin at the scale fixed in the constructor.
 * Nothing here changes radians or offsetDegrees; both start at zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

/// <summary>
/// A sprite drawn turned by radians less offsetDegrees, and scaled.
/// </summary>
public class RotatingSpriteGameObject : SpriteGameObject
{
    protected float radians;
    protected float offsetDegrees;
    protected float scale;

    public RotatingSpriteGameObject(string assetName, float scale = 1f) : base(assetName)
    {
        this.scale = scale;
    }

    public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
    {
        if (!visible || sprite == null)
            return;

        // For example, radians of π/2 with offsetDegrees 90 gives an angle of 0, so the sprite is
        // drawn unturned.
        spriteBatch.Draw(sprite.Sprite, GlobalPosition, null, Color.White, radians - MathHelper.ToRadians(offsetDegrees), origin, scale, SpriteEffects.None, 0.0f);
    }
}
