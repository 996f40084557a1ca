/*
 * Rewarded ad provider on Unity Ads that acts as its own initialization, load and show listener.
 * InitAds and RecheckAdsLoad both run InitUnityAds, which for adType 0 either initializes the SDK
 * or, once it is initialized, requests the "InterstitialVideo" load; OnUnityAdsAdLoaded then sets
 * adLoadFinished. ClickAds passes a request on only for a type of 1 or less, a winning roll and a
 * loaded ad, then gives TryShowAds a callback that stores the type under "adverName".
 * OnUnityAdsShowComplete runs that callback through GiveReward.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public partial class MaroonedUnityAds : BaseAds, IUnityAdsInitializationListener, IUnityAdsLoadListener, IUnityAdsShowListener
{
	private void InitUnityAds()
	{
		Debug.LogError("进行过 unity ad init " + Advertisement.isInitialized.ToString());
		// Initializes only for adType 0 and only once; later calls load the ad while none has
		// loaded.
		if (this.adType == 0 && !Advertisement.isInitialized)
		{
			// The load is requested once initialize completes; OnUnityAdsAdLoaded sets
			// adLoadFinished when it completes.
			Advertisement.Initialize("YOUR_UNITY_GAME_ID", false, this);
			Debug.LogError("进行过 unity ad init " + Advertisement.isInitialized.ToString());
		}
		else if (this.adType == 0 && !this.adLoadFinished)
		{
			Advertisement.Load("InterstitialVideo", this);
		}
	}

	public override void InitAds()
	{
		this.InitUnityAds();
	}

	public override bool ClickAds(int type)
	{
		Debug.LogError(string.Concat(new string[]
		{
			"Unity AD ",
			type.ToString(),
			" ",
			this.adLoadFinished.ToString(),
			" ",
			Advertisement.isInitialized.ToString(),
			" ",
			Advertisement.isShowing.ToString()
		}));
		if (type > 1)
		{
			return false;
		}
		// The roll comes before the load check, so a losing roll (6 to 9999 of the 1 to 9999
		// range) returns false without retrying a missing load.
		int roll = UnityEngine.Random.Range(1, 10000);
		if (roll > 5)
		{
			Debug.LogError("第一次不弹广告 " + roll.ToString());
			return false;
		}
		if (!this.adLoadFinished)
		{
			Debug.LogError("ad not load finished unity");
			// Retries init, or the load once the SDK is initialized.
			this.InitUnityAds();
			return false;
		}
		bool shown = this.TryShowAds(delegate
		{
			PlayerPrefs.SetInt("adverName", type);
			Debug.LogError("广告回调 unity");
		});
		Debug.LogError("ShowAdReward return " + shown.ToString());
		return shown;
	}

	/// <summary>
	/// Rechecking reuses the init path, so it loads the ad once the SDK is initialized.
	/// </summary>
	public override void RecheckAdsLoad()
	{
		this.InitUnityAds();
	}

	public void OnInitializationComplete()
	{
		Advertisement.Load("InterstitialVideo", this);
	}

	/// <summary>
	/// Failure is only logged; while isInitialized stays false, the next InitUnityAds call takes
	/// the initialize branch again.
	/// </summary>
	public void OnInitializationFailed(UnityAdsInitializationError error, string message)
	{
		Debug.Log(string.Concat(new string[]
		{
			"Unity Ads Initialization Failed: ",
			error.ToString(),
			" - ",
			message
		}));
	}

	public void OnUnityAdsAdLoaded(string placementId)
	{
		Debug.LogError("加载完成 " + placementId);
		this.adLoadFinished = true;
	}

	/// <summary>
	/// Only logged: adLoadFinished stays false, so a later ClickAds with a winning roll, or
	/// RecheckAdsLoad, requests the load again.
	/// </summary>
	public void OnUnityAdsFailedToLoad(string placementId, UnityAdsLoadError error, string message)
	{
		Debug.LogError(string.Concat(new string[]
		{
			"Unity Ads 加载错误 : ",
			placementId,
			error.ToString(),
			" - ",
			message
		}));
	}

	public void OnUnityAdsShowFailure(string placementId, UnityAdsShowError error, string message)
	{
		Debug.LogError(string.Concat(new string[]
		{
			"播放错误： ",
			error.ToString(),
			" - ",
			message
		}));
	}

	public void OnUnityAdsShowStart(string placementId)
	{
	}

	public void OnUnityAdsShowClick(string placementId)
	{
	}

	public void OnUnityAdsShowComplete(string placementId, UnityAdsShowCompletionState showCompletionState)
	{
		// A skipped or otherwise unfinished show gives no reward, and the stored callback stays in
		// place until the next TryShowAds replaces it.
		if (showCompletionState == UnityAdsShowCompletionState.COMPLETED)
		{
			this.GiveReward();
		}
	}

	private int adType;

	private bool adLoadFinished;
}
