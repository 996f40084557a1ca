using System;
using UnityEngine;

/// <summary>
/// Shared contract for ad providers; adsType is set by subclasses. A plain BaseAds is one of the
/// ads PolyAdsManager plays through the game's networks.
/// </summary>
public class BaseAds
{
	public virtual void InitAds()
	{
	}

	public virtual bool ClickAds(int type)
	{
		return false;
	}

	public virtual void RecheckAdsLoad()
	{
	}

	public virtual MaroonedAdsType GetAdsType()
	{
		return this.adsType;
	}

	protected MaroonedAdsType adsType;

	public string course;

	public MaroonedAdsType early;

	public MaroonedAdsType belated;

	public MaroonedAdsType valid;

	public MaroonedAdsType togetherShow;

	public bool video;

	public int priority;

	/// <summary>
	/// The ad that plays after this one.
	/// </summary>
	public BaseAds secondTip;

	/// <summary>
	/// What the shown ad of a network gives once it has been watched.
	/// </summary>
	protected Action rewardBack;

	public void Init()
	{
		this.video = false;
		this.priority = 1;
		this.secondTip = null;
	}

	/// <summary>
	/// Plays the ad through the game's networks; once it has been watched, the reward of index is
	/// given and, with playSecond, the secondTip plays for the negated index.
	/// </summary>
	public void PlayReward(int index, bool playSecond = true)
	{
		MyAdManager.instance.ShowRewardAds(delegate
		{
			Debug.Log("Ad reward " + this.course + " " + index);
			if (playSecond && this.secondTip != null)
			{
				this.secondTip.PlayReward(-index);
			}
		});
	}

	/// <summary>
	/// Lets the ad go once its cooldown is over.
	/// </summary>
	public void OnDestroy()
	{
		this.secondTip = null;
		Debug.Log("Ad let go " + this.course);
	}

	/// <summary>
	/// Shows the network's loaded ad; its reward runs back. False when none is loaded.
	/// </summary>
	public bool TryShowAds(Action back)
	{
		if (!this.AdLoaded())
		{
			return false;
		}
		this.rewardBack = back;
		this.ShowAd();
		return true;
	}

	protected virtual bool AdLoaded()
	{
		return false;
	}

	protected virtual void ShowAd()
	{
	}

	/// <summary>
	/// Runs the reward of the shown ad, once.
	/// </summary>
	protected void GiveReward()
	{
		Action back = this.rewardBack;
		this.rewardBack = null;
		if (back != null)
		{
			back();
		}
	}
}
