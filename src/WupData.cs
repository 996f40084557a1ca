using System.Linq;

/// <summary>
/// Items' data by name.
/// </summary>
public static class WupData
{
    /// <summary>
    /// The row of the item of that name in the item table, or null.
    /// </summary>
    public static WupingData GetWupByName(string name)
    {
        return WupingManager.instance.GetAllDatas().FirstOrDefault(d => d.wuping.ToString() == name);
    }
}
