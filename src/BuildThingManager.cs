using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The build things' data, read once from Resources/Data/BuildThing.txt (tab-separated, a header
/// line; "-" for none, a recipe as "Item*count,Item*count").
/// </summary>
public class BuildThingManager
{
    public static BuildThingManager instance = new BuildThingManager();

    private Dictionary<BuildThing, BuildThingData> datas = new Dictionary<BuildThing, BuildThingData>();

    public BuildThingManager()
    {
        foreach (string[] c in DataTable.Rows("Data/BuildThing"))
        {
            if (c.Length < 12)
            {
                continue;
            }
            BuildThingData data = new BuildThingData
            {
                buildThing = Enum.Parse<BuildThing>(c[0]),
                code = c[1],
                type = Enum.Parse<BuildThingType>(c[2]),
                box = int.Parse(c[3]),
                born = Item(c[4]),
                end = Item(c[5]),
                keepTime = int.Parse(c[6]),
                putCdTime = float.Parse(c[7], CultureInfo.InvariantCulture),
                needStoneKnife = c[9] == "knife",
                result = Item(c[10]),
                resultNum = int.Parse(c[11])
            };
            foreach (string need in c[8].Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = need.Split('*');
                data.cailiao[Enum.Parse<Wuping>(pair[0])] = int.Parse(pair[1]);
            }
            this.datas[data.buildThing] = data;
        }
    }

    private static Wuping? Item(string name)
    {
        return name == "-" ? null : Enum.Parse<Wuping>(name);
    }

    /// <summary>
    /// The thing's row; a thing without one has an empty row named after itself.
    /// </summary>
    public BuildThingData GetData(BuildThing bt)
    {
        BuildThingData data;
        if (!this.datas.TryGetValue(bt, out data))
        {
            data = new BuildThingData { buildThing = bt, code = bt.ToString() };
        }
        return data;
    }

    public bool HasData(BuildThing bt)
    {
        return this.datas.ContainsKey(bt);
    }

    /// <summary>
    /// The build thing whose item name is name; a thing of no row for another name.
    /// </summary>
    public BuildThing GetByName(string name)
    {
        foreach (BuildThingData data in this.datas.Values)
        {
            if (data.code == name)
            {
                return data.buildThing;
            }
        }
        return (BuildThing)(-1);
    }

    /// <summary>
    /// The recipe of the thing, as the build menu reads it.
    /// </summary>
    public BuildEnity GetBuildEnity(BuildThing bt)
    {
        BuildThingData data = this.GetData(bt);
        return new BuildEnity
        {
            buildThing = bt,
            needCailiao = new Dictionary<Wuping, int>(data.cailiao),
            needCost = new Dictionary<int, float>(),
            needStoneKnife = data.needStoneKnife,
            buildResultNum = data.resultNum
        };
    }
}
