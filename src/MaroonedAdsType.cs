/// <summary>
/// Picks which ad provider the game plays ads through, and names the ads that PolyAdsManager
/// plays.
/// </summary>
public enum MaroonedAdsType
{
    UnityAds,
    TopOnAds,
    YoutubeClose,
    YoutubeCloseTogether,
    YoutubeCloseGroupBat,
    YoutubeCloseDouble,
    YoutubeCloseSimpleBoss,
    YoutubeCloseBoss,
    YoutubeCloseActivityYearGu,
    SimpleBossYoutubeClose,
    SimpleBossAppLovinClose,
    AppLovinCloseSimpleBoss,
    HardBossYoutubeClose,
    HardBossAppLovinClose,
    AppLovinCloseHardBoss,
    ActivityYearGu,
    ActivityYearGuYoutubeClose,
    ActivityYearGuApplovinClose
}
