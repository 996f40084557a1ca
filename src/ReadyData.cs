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

    public int MyPeopleMode
    {
        get { return buyPeopleModeText; }
    }

    /// <summary>
    /// 1 while sounds are on (the settings' sound).
    /// </summary>
    public int soundOpen
    {
        get { return Admin.StorageManager.soundValue == 0 ? 1 : 0; }
    }

    /// <summary>
    /// The build's code, shown after the version: the version sent with each form.
    /// </summary>
    public string code
    {
        get { return Net.Instance.version.ToString(); }
    }

    public string showLangType
    {
        get { return language.ToString(); }
    }

    public string packageName
    {
        get { return Application.identifier; }
    }

    /// <summary>
    /// 0 until the try-play game has been played.
    /// </summary>
    public int tryPlayGame
    {
        get { return PlayerPrefs.GetInt("tryPlayGame", 0); }
    }

    /// <summary>
    /// The home's notices: the auto backup's panel, tip and alert, the iOS 10 button clicked, the
    /// good-review prompt and the update panel with its lines; the countdown tip.
    /// </summary>
    public int showAutoBackupPanel;

    public int showAutoBackup;

    public int showAutoBackupAlert;

    public int isClickIOS10Button;

    public bool isMustGoodGame;

    public int haoping;

    public int[] haopingArr = new int[0];

    public int[] haopingArr2 = new int[0];

    public int hideVersionUpdatePanel;

    public string hideVersionUpdatePanelDis = "";

    public string[] hideVersionUpdatePanelDisArr = new string[0];

    public int daojishi;

    /// <summary>
    /// The update check's fields: the grade and update ids and the channel.
    /// </summary>
    public string gradeCode = "";

    public int Id;

    public string channelId = "";

    /// <summary>
    /// What the player has played and scored, logged at the home's start.
    /// </summary>
    public int hasMajiangWrap;

    public int hasGunn;

    public int hasPoker;

    public int hasGambled;

    public int Score;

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
