/// <summary>
/// A layer of a home cell: whether the tile above it is open.
/// </summary>
public class HeightPlace
{
    public bool isOutUpTile;
}
