using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hidden tasks' records by id, the step that glows next, and the seven gems' count and the
/// points where they come out.
/// </summary>
public partial class HideTaskSystem
{
    private Dictionary<int, HideTaskData> datas = new Dictionary<int, HideTaskData>();

    public int nowBaoshiNumber;

    public List<Vector2> baoshiCreatePosList = new List<Vector2>();

    public HideTaskData GetHideTaskData(int id)
    {
        HideTaskData data;
        if (!this.datas.TryGetValue(id, out data))
        {
            data = new HideTaskData { id = id };
            this.datas[id] = data;
        }
        return data;
    }

    /// <summary>
    /// Turning on "nextHideTaskStep" makes step the hidden quest's step.
    /// </summary>
    public void UpdateGlow(string step, string key, bool on)
    {
        if (key == "nextHideTaskStep" && on)
        {
            this.hideTaskStep = int.Parse(step);
        }
    }
}
