using UnityEngine;

/// <summary>
/// Helpers for art.
/// </summary>
public static partial class UnityTools
{
    public static Sprite FindSprite2(string name)
    {
        return Resources.Load<Sprite>("Sprite/" + name);
    }
}
