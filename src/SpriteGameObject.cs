using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

/// <summary>
/// Sprite-backed object; origin is the sprite pixel placed at position, zero (top-left) unless set.
/// </summary>
public class SpriteGameObject : GameObject
{
    protected SpriteSheet sprite;
    protected Vector2 origin;

    // Not allways an requirement to check the collisions pixle by pixle but for certain sprites its nessesary!
    public bool PerPixelCollisionDetection = true;
    
    public SpriteGameObject(string assetName, int layer = 0, string id = "", int sheetIndex = 0)  : base(layer, id)            
    {
        // if given and empty string the sprite will remain unloaded and null
        if (assetName != "")
            // load the requested asset with the supplied index (column position from left to right on the SpriteSheet)
            sprite = new SpriteSheet(assetName, sheetIndex);
        else
            sprite = null;      
    }

    public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
    {
        if (!visible || sprite == null)
            return;


        sprite.Draw(spriteBatch, GlobalPosition, origin);
    }

    public SpriteSheet Sprite
    {
        get { return sprite; }
    }

    public Vector2 Center
    {
        // Half the sprite size, used as origin to make position the sprite centre; needs a loaded
        // sprite.
        get { return new Vector2(Width, Height) / 2f; }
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
        get { return sprite.Mirror; }
        set { sprite.Mirror = value; }
    }

    public Vector2 Origin
    {
        get { return origin; }
        set { origin = value; }
    }

    public override Rectangle BoundingBox
    {
        get
        {
            // Casting truncates: position (100.7, 50) with origin (25, 8) gives left 75, top 42.
            int left = (int) (GlobalPosition.X - origin.X);
            int top = (int) (GlobalPosition.Y - origin.Y);
            return new Rectangle(left, top, Width, Height);
        }
    }

    public bool CollidesWith(SpriteGameObject obj)
    {
        // testing based on the bounding boxes
        if (!visible || !obj.visible || !BoundingBox.Intersects(obj.BoundingBox))
            return false;

        // testing based on the individual pixels that ARE withing the BoundingBox
        if (!PerPixelCollisionDetection) return true;

        
        // Overlap in screen pixels; each sprite's local pixel is this minus its own left or top,
        // e.g. overlap x 80 and left 75 give local x 5.
        Rectangle collisionRectangle = Collision.Intersection(BoundingBox, obj.BoundingBox);

        // Stops at the first pixel pair that passes both tests; cost grows with the overlap area.
        for (int x = 0; x < collisionRectangle.Width; x++)
        {
            for (int y = 0; y < collisionRectangle.Height; y++)
            {
                int X1 = collisionRectangle.X - (int)(GlobalPosition.X - origin.X) + x;
                int Y1 = collisionRectangle.Y - (int)(GlobalPosition.Y - origin.Y) + y;
                int X2 = collisionRectangle.X - (int)(obj.GlobalPosition.X - obj.origin.X) + x;
                int Y2 = collisionRectangle.Y - (int)(obj.GlobalPosition.Y - obj.origin.Y) + y;
                if (sprite.IsTranslucent(X1, Y1) && obj.sprite.IsTranslucent(X2, Y2))
                    return true;
            }
        }

        return false;
    }     
    
}
