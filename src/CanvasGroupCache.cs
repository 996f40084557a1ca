using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The home's canvas groups by name.
/// </summary>
public class CanvasGroupCache
{
    public static CanvasGroupCache instance = new CanvasGroupCache();

    public Dictionary<string, CanvasGroup> groups = new Dictionary<string, CanvasGroup>();

    public bool GetCanvasGroupActive(string name)
    {
        CanvasGroup group;
        // Gives false for an unknown name, a destroyed group, or a group inactive in the
        // hierarchy.
        return groups.TryGetValue(name, out group) && group != null && group.gameObject.activeInHierarchy;
    }

    public GameObject GetCanvasGroupGameObj(string name)
    {
        // Unlike the check above, an unknown name throws KeyNotFoundException.
        return groups[name].gameObject;
    }
}
