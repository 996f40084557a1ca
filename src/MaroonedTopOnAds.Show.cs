/*
 * The constructor records the ad type and marks the ad as TopOn. AdLoaded reports ready only when
 * a rewarded video exists and the SDK says it is ready, and ShowAd then plays it.
 * RewardedVideoListener implements the SDK's listener interface and forwards each callback
 * unchanged to the matching handler on the owning instance.
 */
using AnyThinkAds.Api;

/// <summary>
/// The TopOn network's rewarded video, made with the game's network number (1 plays TopOn).
/// </summary>
public partial class MaroonedTopOnAds
{
	public MaroonedTopOnAds(int adType)
	{
		this.adType = adType;
		this.adsType = MaroonedAdsType.TopOnAds;
	}

	protected override bool AdLoaded()
	{
		// The null check runs first, so isAdReady is never called before a rewarded video has been
		// made.
		return this.rewardedVideo != null && this.rewardedVideo.isAdReady();
	}

	protected override void ShowAd()
	{
		this.rewardedVideo.showAd();
	}

	/// <summary>
	/// Hands the rewarded video's events to the network.
	/// </summary>
	private class RewardedVideoListener : ATRewardedVideoListener
	{
		/// <summary>
		/// Holding the owner lets every SDK event reach the ads instance that created this
		/// listener.
		/// </summary>
		private readonly MaroonedTopOnAds ads;

		public RewardedVideoListener(MaroonedTopOnAds ads)
		{
			this.ads = ads;
		}

		public void onAdLoad(object sender, ATAdEventArgs erg) => this.ads.onAdLoad(sender, erg);

		public void onAdLoadFail(object sender, ATAdErrorEventArgs erg) => this.ads.onAdLoadFail(sender, erg);

		public void onAdVideoStartEvent(object sender, ATAdEventArgs erg) => this.ads.onAdVideoStartEvent(sender, erg);

		public void onAdVideoEndEvent(object sender, ATAdEventArgs erg) => this.ads.onAdVideoEndEvent(sender, erg);

		public void onAdVideoPlayFail(object sender, ATAdErrorEventArgs erg) => this.ads.onAdVideoPlayFail(sender, erg);

		public void onAdClick(object sender, ATAdEventArgs erg) => this.ads.onAdClick(sender, erg);

		public void onReward(object sender, ATAdEventArgs erg) => this.ads.onReward(sender, erg);

		public void onAdVideoClosedEvent(object sender, ATAdEventArgs erg) => this.ads.onAdVideoClosedEvent(sender, erg);
	}
}
