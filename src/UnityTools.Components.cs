using UnityEngine;

/// <summary>
/// Helpers for components.
/// </summary>
public static partial class UnityTools
{
    public static T GetOrAddComponent<T>(GameObject go) where T : Component
    {
        return ComponentTools.GetOrAddComponent<T>(go);
    }
}
