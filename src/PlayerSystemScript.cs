using UnityEngine;

/// <summary>
/// The player's HUD parts, found by name.
/// </summary>
public partial class PlayerSystemScript
{
    public static PlayerSystemScript instance = new PlayerSystemScript();

    public Transform GetTransform(string name)
    {
        GameObject found = GameObject.Find(name);
        return found != null ? found.transform : null;
    }
}
