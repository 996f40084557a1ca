using Events.Data;
using UnityEngine;

/// <summary>
/// The flags of DataManager, kept in PlayerPrefs across runs: whether Game Center was opened
/// once, and whether this is a pay test phone (1), which also sees the leaderboard. language is
/// the game's language (0 simplified Chinese, 1 traditional, 2 English).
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
}
