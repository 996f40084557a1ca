using Admin;
using UnityEngine;

/// <summary>
/// The game's sound, as the settings allow it (StorageManager.soundValue 0 is on).
/// </summary>
public partial class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    public bool IsSoundEnabled
    {
        get { return StorageManager.soundValue == 0; }
    }

    private void Awake()
    {
        instance = this;
    }
}
