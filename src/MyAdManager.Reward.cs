using System;
using UnityEngine;

/// <summary>
/// Rewarded ads: the reward set by setCallBack runs once the ad asked for has played through a
/// network; with no ad loaded there is no reward.
/// </summary>
public partial class MyAdManager
{
    private Action rewardCallBack;

    public void setCallBack(Action callBack)
    {
        this.rewardCallBack = callBack;
    }

    public void GetRewardID(string rewardId)
    {
        Debug.Log("Ad asked: " + rewardId);
        Action callBack = this.rewardCallBack;
        this.rewardCallBack = null;
        this.ShowRewardAds(callBack ?? delegate { });
    }
}
