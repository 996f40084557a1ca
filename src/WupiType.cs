using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One kind of thing a place param may make, with its chance in percent.
/// </summary>
public struct WupiType
{
    public PrefabType prefabType;

    public int percent;

    /// <summary>
    /// Picks a kind by percent: a roll of 0 to 99 falls in one kind's share, or past their sum in
    /// none.
    /// </summary>
    public static PrefabType ToPrefabType(List<WupiType> kinds)
    {
        int roll = Random.Range(0, 100);
        foreach (WupiType kind in kinds)
        {
            if (roll < kind.percent)
            {
                return kind.prefabType;
            }
            roll -= kind.percent;
        }
        return PrefabType.None;
    }

    /// <summary>
    /// Food types from 10000 (10005 among them) are upgrades, and from 20000 upgrades of the
    /// second step; below 3000 they are items, from 3000 animals.
    /// </summary>
    public static bool isUpgrad(int foodType)
    {
        return foodType >= 10000 && foodType < 20000;
    }

    public static bool isUpgradTwo(int foodType)
    {
        return foodType >= 20000;
    }

    public static bool ifItem(int foodType)
    {
        return foodType < 3000;
    }
}
