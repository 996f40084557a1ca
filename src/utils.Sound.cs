using UnityEngine;

/// <summary>
/// Helpers for sounds.
/// </summary>
public static class utils
{
    public static void PlayAudioClip(AudioClip clip, Vector3 pos)
    {
    }
}
