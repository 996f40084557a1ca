/// <summary>
/// A rewarded video that PolyAdsManager plays; early and belated name the ads it falls back to.
/// </summary>
public class RewardPlayVideo : BaseAds
{
}
