using UnityEngine;

/// <summary>
/// Story sounds by name on the player's source (Resources/Audio), as the sound setting allows.
/// </summary>
public partial class AudioManager
{
    public void PlaySound(string name, bool loop)
    {
        AudioSource source = instance.playerSource;
        if (!source.mute)
        {
            source.clip = Resources.Load<AudioClip>("Audio/" + name);
            source.Play();
        }
    }

    public void StopSound(string name)
    {
        instance.StopWithName(name);
    }
}
