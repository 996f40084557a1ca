/*
 * Rewarded-video provider on the AnyThink SDK. InitAds does work only when adType is 1: it sets
 * the shared HIDE_ADS_INTERSTIAL flag, builds the rewarded video for the configured placement and
 * starts a load with a listener bound to this instance. ClickAds screens each request, then hands
 * TryShowAds a callback that stores the type under "adverName" in PlayerPrefs. The SDK's reward
 * event reaches onReward, whose GiveReward runs that callback once.
 */
using System;
using AnyThinkAds.Api;
using UnityEngine;

public partial class MaroonedTopOnAds : BaseAds
{
	private void InitTopOnAds()
	{
		if (this.adType == 1)
		{
			AppManager._const.HIDE_ADS_INTERSTIAL = true;
			this.mPlacementId_rewardvideo_all = AppManager._const.ANYHINK_REWARDED_ALL;
			this.rewardedVideo = new ATRewardedVideo(this.mPlacementId_rewardvideo_all);
			this.LoadAds();
		}
	}

	private void LoadAds()
	{
		this.rewardedVideo.setAdListener(null);
		this.rewardedVideo.setAdListener(new MaroonedTopOnAds.RewardedVideoListener(this));
		this.rewardedVideo.loadAd();
	}

	public override bool ClickAds(int type)
	{
		Debug.LogError("TOP ON AD " + type.ToString());
		if (type > 1)
		{
			return false;
		}
		// Random.Range with ints excludes its upper bound, so roll is 1 to 9999 and only rolls 1
		// to 5 go on to show; a roll of 6 returns false.
		int roll = UnityEngine.Random.Range(1, 10000);
		if (roll > 5)
		{
			Debug.LogError("第一次不弹广告 " + roll.ToString());
			return false;
		}
		bool shown = this.TryShowAds(delegate
		{
			PlayerPrefs.SetInt("adverName", type);
			Debug.LogError("广告成功调用回调 " + type.ToString());
		});
		Debug.LogError("ShowAdReward return " + shown.ToString());
		return shown;
	}

	public override void RecheckAdsLoad()
	{
	}

	public override void InitAds()
	{
		this.InitTopOnAds();
	}

	public void onAdLoad(object sender, ATAdEventArgs erg)
	{
		// Any load that reports everAdLoaded sets the interstitial-hiding flag again.
		if (erg.everAdLoaded)
		{
			AppManager._const.HIDE_ADS_INTERSTIAL = true;
		}
	}

	public void onAdLoadFail(object sender, ATAdErrorEventArgs erg)
	{
	}

	public void onAdVideoStartEvent(object sender, ATAdEventArgs erg)
	{
	}

	public void onAdVideoEndEvent(object sender, ATAdEventArgs erg)
	{
	}

	public void onAdVideoPlayFail(object sender, ATAdErrorEventArgs erg)
	{
	}

	public void onAdClick(object sender, ATAdEventArgs erg)
	{
	}

	public void onReward(object sender, ATAdEventArgs erg)
	{
		this.GiveReward();
	}

	public void onAdVideoClosedEvent(object sender, ATAdEventArgs erg)
	{
	}

	private int adType;

	private string mPlacementId_rewardvideo_all;

	private ATRewardedVideo rewardedVideo;

	private bool adWatchDone;

	private class GetLocationListener : ATGetUserLocationListener
	{
		public void didGetUserLocation(int location)
		{
		}
	}
}
