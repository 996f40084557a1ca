/// <summary>
/// What a body touches: the ground below, a slope below, a wall, a gentle slope.
/// </summary>
public struct VectorSingleInt
{
    public bool hitDown;

    public bool hitTriDown;

    public bool hitHorizontal;

    public bool hitGentleState;
}
