using UnityEngine;

/// <summary>
/// The HUD's click sounds, played on the manager's own source while the settings allow sound.
/// </summary>
public partial class SoundManager
{
    public AudioClip click5;

    public void PlaySound(AudioClip clip)
    {
        if (this.IsSoundEnabled)
        {
            ComponentTools.GetOrAddComponent<AudioSource>(base.gameObject).PlayOneShot(clip);
        }
    }
}
