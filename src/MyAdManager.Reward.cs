using System;
using UnityEngine;

/// <summary>
/// Rewarded ads: the reward set by setCallBack runs once the ad asked for has played.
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
        Debug.Log("Ad shown: " + rewardId);
        Action callBack = this.rewardCallBack;
        this.rewardCallBack = null;
        if (callBack != null)
        {
            callBack();
        }
    }
}
