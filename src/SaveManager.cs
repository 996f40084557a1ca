/*
 * Reads booleans from PlayerPrefs under a per-instance key prefix, so the two shared instances
 * keep separate keys for the same name.
 */
using UnityEngine;

/// <summary>
/// The saved settings, read from PlayerPrefs.
/// </summary>
public class SaveManager
{
    public static SaveManager fillPrefs = new SaveManager("fill_");

    public static SaveManager playerPrefs = new SaveManager("player_");

    private string prefix;

    public SaveManager(string prefix)
    {
        this.prefix = prefix;
    }

    public bool GetBool(string key, bool defaultValue)
    {
        // Stored as an int: only 1 reads true, so a saved 0 or 2 reads false.
        return PlayerPrefs.GetInt(this.prefix + key, defaultValue ? 1 : 0) == 1;
    }
}
