using System.Collections.Generic;

/// <summary>
/// The saves of the camp's things: a trap's kind, a box's values, a barrier's state and food.
/// </summary>
public partial class PlaceSave
{
    public static int SaveTrap => 1;

    public List<double> wupiPropList = new List<double>();

    public int barrState;

    public int barrCurrentFood;

    public int barrLastPutDay;

    public int barrCheckPutDay;

    public int barrIsEnd;

    public int barrTime;
}
