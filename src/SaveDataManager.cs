using UnityEngine;

/// <summary>
/// The level's saved values, kept in PlayerPrefs under the level's number, so a later run of the
/// same level finds them.
/// </summary>
public static class SaveDataManager
{
    private static string Key(SaveDataKeys key)
    {
        return "level" + GameData.gameLevel + "_" + key;
    }

    public static void SetFloat(SaveDataKeys key, float value)
    {
        PlayerPrefs.SetFloat(Key(key), value);
    }

    public static int GetInt(SaveDataKeys key, int defaultValue)
    {
        return PlayerPrefs.GetInt(Key(key), defaultValue);
    }

    public static void SetInt(SaveDataKeys key, int value)
    {
        PlayerPrefs.SetInt(Key(key), value);
    }

    public static void DeleteFloat(SaveDataKeys key)
    {
        PlayerPrefs.DeleteKey(Key(key));
    }
}
