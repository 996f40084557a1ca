using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's connection to its server: the host (the setting SECURITY_SERVER), the project and
/// version sent with each form, the current language, and the account of this phone (uid and
/// playerId, kept in PlayerPrefs).
/// </summary>
public partial class Net
{
    private static Net instance;

    public static Net Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Net();
            }
            return instance;
        }
    }

    public string project = "security";

    public int version = 1;

    /// <summary>
    /// The partner store's game; the partner-store branches (hykb 4 and 5) are off.
    /// </summary>
    public int gameCode = 0;

    public int hykbHeadresUid;

    /// <summary>
    /// The account's notices: null until the account loads.
    /// </summary>
    public List<string> noticeInfos;

    public string host
    {
        get
        {
            string value = Environment.GetEnvironmentVariable("SECURITY_SERVER");
            return string.IsNullOrEmpty(value) ? "http://127.0.0.1:8765/" : value;
        }
    }

    public Language langObj
    {
        get { return GameData.lang; }
    }

    public int uid
    {
        get { return PlayerPrefs.GetInt("uid", 0); }
    }

    public int playerId
    {
        get { return PlayerPrefs.GetInt("playerId", 0); }
    }

    /// <summary>
    /// This phone now plays as the account.
    /// </summary>
    public void UpdatePlayerIdTo(int id)
    {
        PlayerPrefs.SetInt("uid", id);
        PlayerPrefs.SetInt("playerId", id);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// A tip of the type: 2 opens its text as an address, the others show the text.
    /// </summary>
    public void TipBoard(int type, string text, string title)
    {
        if (type == 2)
        {
            Application.OpenURL(text);
        }
        else
        {
            StaticValues.instance.CreateShineMes(text);
        }
    }

    public void TalkingdataAppLogin()
    {
    }
}
