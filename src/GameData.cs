/*
 * Holds program-wide state as static fields that can be read and written anywhere without an
 * instance; only player belongs to each instance. Values start at the defaults shown, such as lang
 * at Language.CN, which LangUtil.GetValue reads on every lookup.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameData
{
	public static int gameLevel = 0;

	/// <summary>
	/// The player's stores, in the story's data (DataCenter).
	/// </summary>
	public PlayerInfo player = new PlayerInfo();

	public static bool toGamePlay = false;

	public static Language lang = Language.CN;

	public static bool testModel = false;

	public static bool debug = false;

	public static string loadTip = string.Empty;

	/// <summary>
	/// The music object that PrefabUtil.CreateHomeMusic creates once and DestroyHomeMusic clears;
	/// null means none exists.
	/// </summary>
	public static GameObject homeMusic;

	public static bool homeTalkTip = false;

	public static bool needUpdate = false;

	public static bool hasCheckUpdate = false;

	public static bool inGooglePlay = false;

	public static bool extraAdsInit = false;

	public static string targetUrl = string.Empty;

	public static string hykbNewVersionText = string.Empty;

	public static int soundOn = 0;

	public static bool hykbVerify = false;

	public static string hykbActiveUrl = string.Empty;

	public static string hykbActiveTitle = string.Empty;

	public static string hykbActiveInfo = string.Empty;

	/// <summary>
	/// accountInfo, rankingInfo and myBackupInfo stay null until they are assigned.
	/// </summary>
	public static AccountInfo accountInfo;

	public static Dictionary<int, MyRankingInfo> rankingInfo;

	public static MyBackupInfo myBackupInfo;

	/// <summary>
	/// Starts as an empty list, so callers can add to it without a null check.
	/// </summary>
	public static List<MaroonedAdsType> myAdsPlay = new List<MaroonedAdsType>();

	public static bool nightToDayNeedAds = false;

	public static bool ifAndroid50 = false;

	public static string adTypeTest = string.Empty;

	public static string lastAddGoldCode = string.Empty;

	public static int gongAttackExtra = 0;

	public static bool playingAds = false;

	public static int deepNightOpen = -1;

	public static int checkDataBaseHere = 0;

	public static BaseCnAndroidPay cnAndroidPay;

	public static bool cnAndroidInitSdkSuccess = false;

	public static string dbSign = string.Empty;

	public static bool fcmAuth = false;

	public static int todaySuperDay = -1;
}
