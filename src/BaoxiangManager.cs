using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Chest pop-up. It starts hidden, and instance points to the most recent one. An opened chest
/// shows a row for each thing it holds (drawn from the chest things of the level's place that
/// the item table knows); the first thing taken is free, each next one after an ad.
/// </summary>
public class BaoxiangManager : MonoBehaviour
{
    private void Start()
    {
       
    }

    private void SuccessWatchLookAd()
    {
        this.endLookAd = true;
        this.CallBackBaoxiang();
    }

    /// <summary>
    /// Runs what the watched ad was for, once.
    /// </summary>
    public void CallBackBaoxiang()
    {
        BaoxiangDelegate back = this.BaoxiangEvent;
        this.BaoxiangEvent = null;
        if (back != null)
        {
            back();
        }
    }

    private void Update()
    {
        
    }

    private void Awake()
    {
        // instance is set before the object is hidden, so other code can reach the manager even
        // while it is inactive.
        instance = this;
        this.gameObject.SetActive(false);
    }

    public void OpenBaoxiang(BaoxiangWupi baoxiangWupi)
    {
        this.lastBaoxiang = baoxiangWupi;
        BasePlace place = PlaceUtil.LoadPlaceData(GameData.gameLevel);
        List<Wuping> things = place == null ? new List<Wuping>() : place.ListBaoxiangWupings().FindAll(wp => wp.id > 0);
        this.totalNum = 0;
        this.totalMaxNum = things.Count == 0 ? 0 : this.items.Length;
        for (int i = 0; i < this.items.Length; i++)
        {
            bool holds = i < this.totalMaxNum;
            this.items[i].gameObject.SetActive(holds);
            if (holds)
            {
                this.items[i].storeWuping = things[Random.Range(0, things.Count)];
                this.items[i].storeThisNum = 1;
                this.items[i].ChangeShow(0, false);
            }
        }
        this.endLookAd = true;
        this.totalObj.SetActive(true);
        base.gameObject.SetActive(true);
    }

    /// <summary>
    /// The next thing goes to the player's bag; the chest closes once all are taken.
    /// </summary>
    private void SuccessOpenBaoxiang()
    {
        HandWupingItem item = this.items[this.totalNum];
        Singleton<GameDate>.Instance.changeBag(item.storeWuping, item.storeThisNum);
        item.gameObject.SetActive(false);
        this.totalNum++;
        if (this.totalNum >= this.totalMaxNum)
        {
            this.CloseBaoxiang();
        }
    }

    private void OpenBaoxiangAfterAd()
    {
        this.SuccessOpenBaoxiang();
    }

    /// <summary>
    /// Takes one thing: the first at once, each next after an ad has been watched.
    /// </summary>
    public void GetOneWuping()
    {
        if (this.totalNum >= this.totalMaxNum || !this.endLookAd)
        {
            return;
        }
        if (this.totalNum == 0)
        {
            this.SuccessOpenBaoxiang();
            return;
        }
        this.endLookAd = false;
        this.BaoxiangEvent = this.OpenBaoxiangAfterAd;
        MyAdManager.Instance.setCallBack(this.SuccessWatchLookAd);
        MyAdManager.Instance.GetRewardID("baoxiang_get_one");
    }

    public void CloseBaoxiang()
    {
        base.gameObject.SetActive(false);
    }

    public static BaoxiangManager instance;

    public GameObject totalObj;

    public HandWupingItem[] items;

    private int totalNum;

    private int totalMaxNum;

    private BaoxiangWupi lastBaoxiang;

    /// <summary>
    /// Starts as true, meaning no ad is pending when the chest first opens.
    /// </summary>
    private bool endLookAd = true;

    private BaoxiangManager.BaoxiangDelegate BaoxiangEvent;

    private delegate void BaoxiangDelegate();
}
