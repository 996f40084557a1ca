using UnityEngine.Advertisements;

/// <summary>
/// The Unity Ads network's video, made with the game's network number (0 plays Unity Ads); it
/// shows once its load has finished.
/// </summary>
public partial class MaroonedUnityAds
{
	public MaroonedUnityAds(int adType)
	{
		this.adType = adType;
		this.adsType = MaroonedAdsType.UnityAds;
	}

	protected override bool AdLoaded()
	{
		return this.adLoadFinished;
	}

	protected override void ShowAd()
	{
		Advertisement.Show("InterstitialVideo", this);
	}
}
