using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The prefabs of the items.
/// </summary>
public static class GameDataPath
{
    /// <summary>
    /// The item's drop: a thing of the world (layer WupiLayer) that the player takes by walking
    /// onto it.
    /// </summary>
    public static GameObject GetPrefabFromName(Wuping wp)
    {
        GameObject prefab = WupingManager.instance.GetWupingObject(wp);
        if (prefab.GetComponent<Agent>() == null)
        {
            prefab.layer = LayerMask.NameToLayer("WupiLayer");
            prefab.AddComponent<ItemW>();
            prefab.AddComponent<Agent>().wuping = wp;
            prefab.AddComponent<SpriteRenderer>();
            prefab.AddComponent<BoxCollider>().size = new Vector3(1f, 3f, 1f);
            prefab.AddComponent<Rigidbody>();
        }
        return prefab;
    }

    /// <summary>
    /// The plant's prefab grown to its scale.
    /// </summary>
    public static GameObject GetTall(Wuping wp, float scale, int max, int min)
    {
        return Resources.Load<BasePlant>("Plant/" + wp).gameObject;
    }

    /// <summary>
    /// Every item of the item table, in its order.
    /// </summary>
    public static List<Wuping> GetAllDrug2()
    {
        return WupingManager.instance.GetAllDatas().Select(d => d.wuping).ToList();
    }
}
