using UnityEngine;

/// <summary>
/// The time left of the movie playing (things ignore the player while it runs), the maps'
/// partitions by scene, and the level's other music.
/// </summary>
public class MainControl : MonoBehaviour
{
    public static float movieTime;

    public static MainControl instance;

    public static MapInfo[] mapInfos = new MapInfo[0];

    public AudioClip baoshiAudio;

    private void Awake()
    {
        instance = this;
    }

    public void PlayOtherMusic(AudioClip clip)
    {
        ComponentTools.GetOrAddComponent<AudioSource>(base.gameObject).PlayOneShot(clip);
    }
}
