using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The items' data, read once from Resources/Data/Wuping.txt (a tab-separated table with a header
/// line). An item without a row has an empty one.
/// </summary>
public class WupingManager
{
    /// <summary>
    /// The classes of the storage list (FenLei 1 to 4) by the item's kind; any other kind is 0.
    /// </summary>
    private static readonly string[] Classes = { "", "食物", "工具", "捕虫网", "材料" };

    public static WupingManager instance = new WupingManager();

    private Dictionary<Wuping, WupingData> datas = new Dictionary<Wuping, WupingData>();

    private Dictionary<int, Wuping> ids = new Dictionary<int, Wuping>();

    public WupingManager()
    {
        foreach (string[] c in DataTable.Rows("Data/Wuping"))
        {
            if (c.Length < 12)
            {
                continue;
            }
            WupingData data = new WupingData
            {
                wuping = (Wuping)Enum.Parse(typeof(Wuping), c[0]),
                id = int.Parse(c[1]),
                types = c[2],
                icon = c[3],
                mint = int.Parse(c[4]),
                shopLevel = int.Parse(c[5]),
                canDisplay = c[6] == "1",
                isNew = c[7] == "1",
                week = int.Parse(c[8]),
                x = float.Parse(c[9], CultureInfo.InvariantCulture),
                y = float.Parse(c[10], CultureInfo.InvariantCulture),
                z = float.Parse(c[11], CultureInfo.InvariantCulture),
                fenLei = Math.Max(0, Array.IndexOf(Classes, c[2]))
            };
            this.datas[data.wuping] = data;
            this.ids[data.id] = data.wuping;
        }
    }

    /// <summary>
    /// The items by id.
    /// </summary>
    public Dictionary<int, Wuping> dicWupings
    {
        get { return this.ids; }
    }

    /// <summary>
    /// The items of the level, with their counts.
    /// </summary>
    public Dictionary<Wuping, int> currentWupings = new Dictionary<Wuping, int>();

    /// <summary>
    /// The item as one held by the player.
    /// </summary>
    public Wuping GetWupingIns(Wuping wp)
    {
        return wp;
    }

    public WupingData GetData(Wuping wp)
    {
        WupingData data;
        if (!this.datas.TryGetValue(wp, out data))
        {
            data = new WupingData { wuping = wp, types = "", icon = wp.ToString() };
            this.datas[wp] = data;
        }
        return data;
    }

    public IEnumerable<WupingData> GetAllDatas()
    {
        return this.datas.Values;
    }

    public Wuping GetWupingById(int id)
    {
        return this.ids[id];
    }

    /// <summary>
    /// The item's prefab.
    /// </summary>
    public GameObject GetWupingObject(Wuping wp)
    {
        return Resources.Load<GameObject>("Wuping/" + wp);
    }
}
