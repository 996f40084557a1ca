using UnityEngine;

/// <summary>
/// The sounds of the HUD, by name.
/// </summary>
public static class SoundBase
{
    public static void PlaySound(string name)
    {
    }
}
