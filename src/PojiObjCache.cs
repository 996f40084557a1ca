using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The home's cached objects by id, each a PojiObj.
/// </summary>
public class PojiObjCache
{
    public static PojiObjCache instance = new PojiObjCache();

    private Dictionary<int, Transform> pojiObjs = new Dictionary<int, Transform>();

    public Transform GetPojiObj(int id)
    {
        Transform found;
        return pojiObjs.TryGetValue(id, out found) && found != null ? found : null;
    }

    /// <summary>
    /// Caches the scene's PojiObjs.
    /// </summary>
    public void Init()
    {
        pojiObjs.Clear();
        foreach (PojiObj obj in Object.FindObjectsOfType<PojiObj>())
        {
            pojiObjs[obj.id] = obj.transform;
        }
    }
}
