using UnityEngine;

/// <summary>
/// The snow of the map.
/// </summary>
public class SnowController
{
    public static SnowController instance = new SnowController();

    public void BaoxianInSnow(GameObject box, bool show)
    {
    }

    public void MapChange(int x, int y, bool put)
    {
    }
}
