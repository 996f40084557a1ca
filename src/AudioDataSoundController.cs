using UnityEngine;

/// <summary>
/// The story's sounds, each by its group and number (3, 11: eating; 3, 10: drinking).
/// </summary>
public class AudioDataSoundController : MonoBehaviour
{
    public static AudioDataSoundController Instance;

    public AudioSource source;

    private void Awake()
    {
        Instance = this;
    }

    public void playSoundOne(int group, int number)
    {
        source.PlayOneShot(Resources.Load<AudioClip>("StorySound/" + group + "_" + number));
    }
}
