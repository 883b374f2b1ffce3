using Microsoft.Xna.Framework;

public class Collision
{
    /// <summary>
    /// The overlap of two rectangles; empty where they do not meet.
    /// </summary>
    public static Rectangle Intersection(Rectangle rect1, Rectangle rect2)
    {
        return Rectangle.Intersect(rect1, rect2);
    }
}
