using UnityEngine;

/// <summary>
/// Reaches the game's managers of the loaded scenes by type.
/// </summary>
public static class App
{
    public static T GetGameManager<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }
}
