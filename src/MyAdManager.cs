using System;
using UnityEngine;

/// <summary>
/// Shows the game's ads. It lives on the launch scene's root object and makes the ad networks:
/// Unity Ads (network 0) and TopOn (network 1).
/// </summary>
public partial class MyAdManager : MonoBehaviour
{
    public static MyAdManager instance;

    public static MyAdManager Instance
    {
        get { return instance; }
    }

    public MaroonedUnityAds unityAds;

    public MaroonedTopOnAds topOnAds;

    private void Awake()
    {
        instance = this;
        this.unityAds = new MaroonedUnityAds(0);
        this.topOnAds = new MaroonedTopOnAds(1);
        this.unityAds.InitAds();
        this.topOnAds.InitAds();
    }

    /// <summary>
    /// The ad shown when child mode ends a play window.
    /// </summary>
    public void ShowHuobaad()
    {
        this.ShowRewardAds(delegate { });
    }

    /// <summary>
    /// Shows a loaded ad of the first network that has one; once it is watched, back runs. False
    /// when no network has an ad loaded.
    /// </summary>
    public bool ShowRewardAds(Action back)
    {
        return this.unityAds.TryShowAds(back) || this.topOnAds.TryShowAds(back);
    }
}
