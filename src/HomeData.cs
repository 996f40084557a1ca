using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The soil's tables by the plant's state (Resources/Data/Nitu.txt: a row for a range of states
/// with its days of water and health, when worms come, water and dung are due, and the conditions
/// that hold in it), the picks of a plant, the tiers of a plant's series, and the home's cells.
/// </summary>
public static class HomeData
{
    private class NituRow
    {
        public int from;
        public int to;
        public int[] values;
        public string[] conditions;
    }

    /// <summary>
    /// Each soil plant gives one pick before it is cut.
    /// </summary>
    private const int PickMax = 1;

    private static List<NituRow> rows;

    private static Dictionary<int, CellHouse> cells = new Dictionary<int, CellHouse>();

    public static int lubiaoNum;

    public static int shanlanNum;

    private static NituRow Row(int state)
    {
        if (rows == null)
        {
            rows = new List<NituRow>();
            foreach (string[] c in DataTable.Rows("Data/Nitu"))
            {
                if (c.Length < 7)
                {
                    continue;
                }
                string[] range = c[0].Split('-');
                rows.Add(new NituRow
                {
                    from = int.Parse(range[0]),
                    to = int.Parse(range[range.Length - 1]),
                    values = c.Skip(1).Take(5).Select(int.Parse).ToArray(),
                    conditions = c[6].Split(',')
                });
            }
        }
        return rows.FirstOrDefault(r => state >= r.from && state <= r.to) ?? new NituRow { values = new int[5], conditions = new string[0] };
    }

    public static int GetPickNum(Wuping plant)
    {
        return 0;
    }

    public static int GetPickMax(Wuping plant)
    {
        return PickMax;
    }

    public static int GetNituWaterDay(int state)
    {
        return Row(state).values[0];
    }

    public static int GetNituHealthDay(int state)
    {
        return Row(state).values[1];
    }

    public static int GetWormCome(int state)
    {
        return Row(state).values[2];
    }

    public static int GetNeedWater(int state)
    {
        return Row(state).values[3];
    }

    public static int GetPutShit(int state)
    {
        return Row(state).values[4];
    }

    /// <summary>
    /// The plant's series from its tier on, three tiers (the last three for the top tiers): the
    /// series of NituF2 is NituF1, NituF2, NituF3.
    /// </summary>
    public static Wuping[] GetCondition_NituPlantsHave(Wuping plant)
    {
        Wuping[] all = GetNituWupings().Where(w => Series(w) == Series(plant) && w != Wuping.NituF0).ToArray();
        int start = Math.Max(0, Math.Min(Array.IndexOf(all, plant), all.Length - 3));
        return all.Skip(start).Take(3).ToArray();
    }

    private static string Series(Wuping plant)
    {
        string name = plant.ToString();
        return name.StartsWith("NituFruit") ? "NituFruit" : name.TrimEnd('0', '1', '2', '3', '4', '5');
    }

    /// <summary>
    /// The soil's plants, NituF0 first.
    /// </summary>
    public static Wuping[] GetNituWupings()
    {
        return Enum.GetValues<Wuping>().Where(w => w.ToString().StartsWith("Nitu")).ToArray();
    }

    public static bool Condition_CheckNitu(string condition, int state)
    {
        return Row(state).conditions.Contains(condition);
    }

    /// <summary>
    /// A soil plant may be offered to an empty plot (state 1).
    /// </summary>
    public static bool Condition_CheckNitu(Wuping plant, int state)
    {
        return state == 1 && GetNituWupings().Contains(plant);
    }

    public static CellHouse GetCellHouse(int xIndex)
    {
        CellHouse cell;
        if (!cells.TryGetValue(xIndex, out cell))
        {
            cell = new CellHouse();
            cells[xIndex] = cell;
        }
        return cell;
    }

    public static void AddLubiaoNum(int amount)
    {
        lubiaoNum += amount;
    }

    public static void AddShanlanNum(int amount)
    {
        shanlanNum += amount;
    }
}
