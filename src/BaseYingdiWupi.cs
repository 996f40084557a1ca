using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A thing of the player's camp that keeps items: what it stores (by item id and count), its room,
/// its kind (Wid: 0 storage, 2 cujin) and its cell.
/// </summary>
public class BaseYingdiWupi : BaseWupi
{
    public int Wid;

    public int NowCanStoreNum;

    public int CanStoreNumMax;

    public bool needMakeNavMesh;

    public int DestroyTimeNum;

    public Vector3 indexPosition;

    public Dictionary<int, int> storeWupings = new Dictionary<int, int>();

    /// <summary>
    /// Stores up to num of the item; the count stored.
    /// </summary>
    public int StoreSomeThing(Wuping wp, int num)
    {
        return 0;
    }
}
