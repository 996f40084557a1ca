using UnityEngine;

/// <summary>
/// Helpers for components.
/// </summary>
public static class ComponentTools
{
    public static T GetOrAddComponent<T>(GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        // Unity's != treats a destroyed component as null, so in that case a new one is added.
        return component != null ? component : go.AddComponent<T>();
    }

    public static void RemoveComponent<T>(GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component != null)
        {
            // Destroy takes effect at the end of the frame, not at once.
            Object.Destroy(component);
        }
    }
}
