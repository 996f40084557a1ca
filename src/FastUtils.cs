/// <summary>
/// Quick sums of the plane.
/// </summary>
public static class FastUtils
{
    public static float GetDistance(float x1, float y1, float x2, float y2)
    {
        return (float)System.Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
    }
}
