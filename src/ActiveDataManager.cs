using System.Collections;
using System.Collections.Generic;

/// <summary>
/// What the player has paid for with activity points: the plants planted, with their data.
/// </summary>
public static class ActiveDataManager
{
    public static Dictionary<Wuping, Hashtable> CostTypePlant = new Dictionary<Wuping, Hashtable>();
}
