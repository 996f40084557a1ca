/// <summary>
/// The save of a home thing: its cell, name, column, layer and whether it was confirmed.
/// </summary>
public class PlaceSaveNormal : PlaceSave
{
    public int cellHouse;
    public string plaseName;
    public int xIndex;
    public int ceng;
    public bool isQueRen;
}
