/// <summary>
/// The map's tiles.
/// </summary>
public class MayaTileData
{
    public static MayaTileData instance = new MayaTileData();

    public void RedrawDynamicObject(int x, int y)
    {
    }
}
