using UnityEngine;

/// <summary>
/// Helpers the HUD shares.
/// </summary>
public static class Global
{
    public static void PLayAudio(AudioSource source, AudioClip clip)
    {
        source.clip = clip;
        source.Play();
    }
}
