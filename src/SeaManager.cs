using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The sea: whether the loaded map is at sea, which points are water (inside a collider tagged
/// "water", across x and up y), and the traps shown on it.
/// </summary>
public class SeaManager
{
    public bool inSeaMap;

    public List<BaseTrapWupi> seaTraps = new List<BaseTrapWupi>();

    public static bool canExitSea()
    {
        return Singleton<SeaManager>.Instance.inSeaMap;
    }

    public bool pointInSea(float x, float y)
    {
        return Object.FindObjectsOfType<BoxCollider>().Any(c => c.enabled && c.CompareTag("water") && Mathf.Abs(x - c.transform.position.x) * 2f <= c.transform.localScale.x * c.size.x && Mathf.Abs(y - c.transform.position.y) * 2f <= c.transform.localScale.y * c.size.y);
    }

    public void SetSeaTrap(BaseTrapWupi trap)
    {
        this.ShowSeaTrap(trap);
    }

    public void ShowSeaTrap(BaseTrapWupi trap)
    {
        if (!this.seaTraps.Contains(trap))
        {
            this.seaTraps.Add(trap);
        }
    }

    public void HideSeaTrap(BaseTrapWupi trap)
    {
        this.seaTraps.Remove(trap);
    }

    /// <summary>
    /// Lower on the screen draws in front.
    /// </summary>
    public int GetSortingOrder(Vector3 pos)
    {
        return -(int)(pos.y * 100f);
    }

    /// <summary>
    /// A whole amount between min and max.
    /// </summary>
    public int GetRandomPerc(float min, float max)
    {
        return Mathf.RoundToInt(Random.Range(min, max));
    }
}
