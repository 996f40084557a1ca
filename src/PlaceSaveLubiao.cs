/// <summary>
/// The save of a signpost: its place only.
/// </summary>
public class PlaceSaveLubiao : PlaceSave
{
    public int cellHouse;
    public string plaseName;
    public int xIndex;
    public int ceng;
}
