/// <summary>
/// The app's ad settings: the TopOn placement of the rewarded videos, and whether the
/// interstitial ads are hidden (they are once a rewarded video network is set up).
/// </summary>
public class AppManager
{
    public static AppManager _const = new AppManager();

    public bool HIDE_ADS_INTERSTIAL;

    public string ANYHINK_REWARDED_ALL = "security_rewarded_all";
}
