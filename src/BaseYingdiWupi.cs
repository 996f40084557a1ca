using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A thing of the player's camp that keeps items: what it stores (by item id and count), its room,
/// its kind (Wid: 0 storage, 2 cujin) and its cell.
/// </summary>
public partial class BaseYingdiWupi : BaseWupi
{
    public int Wid;

    /// <summary>
    /// Room left: the most it holds less what it holds.
    /// </summary>
    public int NowCanStoreNum
    {
        get { return this.CanStoreNumMax - this.storeWupings.Values.Sum(); }
    }

    public int CanStoreNumMax;

    public bool needMakeNavMesh;

    public int DestroyTimeNum;

    public Vector3 indexPosition;

    public Dictionary<int, int> storeWupings = new Dictionary<int, int>();

    /// <summary>
    /// Stores up to count of the item; the count stored.
    /// </summary>
    public int StoreSomeThing(Wuping wp, int count)
    {
        int stored = Mathf.Min(count, this.NowCanStoreNum);
        if (stored > 0)
        {
            this.storeWupings.TryGetValue(wp.Model, out int now);
            this.storeWupings[wp.Model] = now + stored;
        }
        return stored;
    }
}
