/// <summary>
/// A map's partition: which cells are open, and a cell's length.
/// </summary>
public class MapInfo
{
    public bool[,] ispartition = new bool[0, 0];

    public float partitionLenth = 1f;
}
