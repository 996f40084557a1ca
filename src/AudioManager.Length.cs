using UnityEngine;

public partial class AudioManager
{
    /// <summary>
    /// Seconds of the sound of Resources/Audio.
    /// </summary>
    public float GetLength(string path)
    {
        return Resources.Load<AudioClip>("Audio/" + path).length;
    }
}
