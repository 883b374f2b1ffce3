using Microsoft.Xna.Framework;

/// <summary>
/// One particle of a ParticleSysGameObject: its place relative to the system, its speed in pixels
/// per second and the updates it has left.
/// </summary>
public class Particle
{
    public Vector2 Position;
    public Vector2 Velocity;
    public float LifeSpan;

    public Particle(Vector2 velocity, float lifeSpan)
    {
        Position = Vector2.Zero;
        Velocity = velocity;
        LifeSpan = lifeSpan;
    }
}
