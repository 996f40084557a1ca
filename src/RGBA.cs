using UnityEngine;

/// <summary>
/// Colours by name.
/// </summary>
public static class RGBA
{
    public static readonly Color WHITE = Color.white;
}
