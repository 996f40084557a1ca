using UnityEngine;

/// <summary>
/// The prefabs of the items.
/// </summary>
public static class GameDataPath
{
    public static GameObject GetPrefabFromName(Wuping wp)
    {
        return WupingManager.instance.GetWupingObject(wp);
    }

    /// <summary>
    /// The plant's prefab grown to its scale.
    /// </summary>
    public static GameObject GetTall(Wuping wp, float scale, int max, int min)
    {
        return WupingManager.instance.GetWupingObject(wp);
    }
}
