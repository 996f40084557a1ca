using UnityEngine.UI;

/// <summary>
/// The detail popup's five-axis chart: each of the five points lies at myRange (0 to 1) of its axis.
/// </summary>
public class PolygonImage : Image
{
    public float[] myRange = new float[5];
}
