using UnityEngine;

/// <summary>
/// The level's encounters: while one plays, the found-things tip stays shut.
/// </summary>
public class EncounterManager : MonoBehaviour
{
    public static EncounterManager instance;

    public bool playingEncounter;

    private void Awake()
    {
        instance = this;
    }

    public bool IsPlayingEncounter()
    {
        return this.playingEncounter;
    }
}
