using Events.Data;
using UnityEngine;

/// <summary>
/// The flags of DataManager, kept in PlayerPrefs across runs: whether Game Center was opened
/// once, and whether this is a pay test phone (1), which also sees the leaderboard. language is
/// the game's language (0 simplified Chinese, 1 traditional, 2 English); the people mode's
/// purchase and the player's id are kept too.
/// </summary>
public class ReadyData
{
    public bool isFirstOpenActivityGameCenter
    {
        get { return PlayerPrefs.GetInt("isFirstOpenActivityGameCenter", 0) == 1; }
        set
        {
            PlayerPrefs.SetInt("isFirstOpenActivityGameCenter", value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public int payTest
    {
        get { return PlayerPrefs.GetInt("payTest", 0); }
    }

    public int language
    {
        get { return LangData.instance.langNum; }
    }

    /// <summary>
    /// 1 once the people mode (the animal raids) is bought; no purchase sets it here.
    /// </summary>
    public int buyPeopleModeText
    {
        get { return PlayerPrefs.GetInt("buyPeopleModeText", 0); }
    }

    /// <summary>
    /// This phone's player id, made once.
    /// </summary>
    public string userId
    {
        get
        {
            if (!PlayerPrefs.HasKey("userId"))
            {
                PlayerPrefs.SetString("userId", System.Guid.NewGuid().ToString("N"));
                PlayerPrefs.Save();
            }
            return PlayerPrefs.GetString("userId", "");
        }
    }
}
