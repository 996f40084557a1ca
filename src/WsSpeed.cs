/// <summary>
/// The speed of a thing's animation.
/// </summary>
public class WsSpeed
{
    public float animSpeed = 1f;
}
