using Admin;
using UnityEngine;

/// <summary>
/// Plays the game's sounds from Resources/Audio, as the sound setting allows (0 on, 1 off). It
/// lives on the launch scene's root object.
/// </summary>
public partial class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public AudioSource uiSource;

    public AudioSource playerSource;

    private void Awake()
    {
        instance = this;
        this.CheckPlayerValue();
        this.CheckUiAudio();
    }

    public void AudioPlayFromPath(string path)
    {
        if (!this.uiSource.mute)
        {
            this.uiSource.PlayOneShot(Resources.Load<AudioClip>("Audio/" + path));
        }
    }

    public void CheckPlayerValue()
    {
        this.playerSource.mute = StorageManager.soundValue != 0;
    }

    public void CheckUiAudio()
    {
        this.uiSource.mute = StorageManager.soundValue != 0;
    }
}
