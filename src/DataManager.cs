using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The game's settings and flags that are ready from the start, kept across runs; the home's
/// checks, its reports to the game's statistics and its interstitial ad.
/// </summary>
public static class DataManager
{
    public static ReadyData readyData = new ReadyData();

    /// <summary>
    /// The scene whose manager set it up ("main" for the home).
    /// </summary>
    public static string name = "";

    /// <summary>
    /// How many times the game has been opened on this phone.
    /// </summary>
    public static int isFirstOpen;

    public static bool hasHideVersionUpdatePanel;

    public static string AdminApiUrl => Net.Instance.host;

    public const string LoadInterstitialAdUrl = "home_interstitial";

    public static string userInfo => readyData.userId;

    /// <summary>
    /// Reports a player's event (its count, kind and name) to the game's statistics: here a log line.
    /// </summary>
    public static void idTimeOut(int count, string kind, string name)
    {
        UnityEngine.Debug.Log("Event " + kind + " " + name + " " + count);
    }

    /// <summary>
    /// Counts this opening of the game.
    /// </summary>
    public static void Init()
    {
        isFirstOpen = PlayerPrefs.GetInt("isFirstOpen", 0) + 1;
        PlayerPrefs.SetInt("isFirstOpen", isFirstOpen);
    }

    /// <summary>
    /// The phone's Android API level, or its iOS version.
    /// </summary>
    public static int GetAndroidIosVersion()
    {
        Match match = Regex.Match(SystemInfo.operatingSystem, @"API-(\d+)|iOS (\d+)");
        return int.Parse(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value);
    }

    public static void CloseShowAutoBackupBoard()
    {
        readyData.showAutoBackupPanel = 0;
        HomeManager.instance.autoBackupObj.SetActive(false);
    }

    /// <summary>
    /// Shows the good-review board when a review is asked for.
    /// </summary>
    public static void CheckGoodGame()
    {
        HomeManager.instance.goodgameVersionObj.SetActive(readyData.haoping == 1);
    }

    public static string ClientRand()
    {
        return UnityEngine.Random.Range(0, 1000000).ToString();
    }

    public static string ClientKey()
    {
        return readyData.userId;
    }

    /// <summary>
    /// Keeps the ads' settings of the kind in a file.
    /// </summary>
    public static void WriteMyAdsToTxt(HomeAdInfo info, int type)
    {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "ads" + type + ".txt"), JsonUtility.ToJson(info));
    }

    /// <summary>
    /// Reports the home's event, with its details, to the game's statistics: here a log line.
    /// </summary>
    public static void LogToService(string kind, params object[] details)
    {
        Debug.Log("Log " + kind + (details.Length > 0 ? " " + string.Join(" ", details) : ""));
    }

    /// <summary>
    /// Shows the interstitial ad of the address: the ad plays to its end at once.
    /// </summary>
    public static void ShowInterstitialAd(string url, Action shown, Action closed)
    {
        shown();
        closed();
    }

    public static string GetAdsIds(string url)
    {
        return url;
    }
}
