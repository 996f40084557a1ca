/// <summary>
/// Picks which ad provider the game plays ads through.
/// </summary>
public enum MaroonedAdsType
{
    UnityAds,
    TopOnAds
}
