using UnityEngine;

/// <summary>
/// Helpers for sounds.
/// </summary>
public static partial class utils
{
    public static void PlayAudioClip(AudioClip clip, Vector3 pos)
    {
    }
}
