/*
 * Drives the in-game action buttons: `Awake` registers handlers on `EventManager` that show the
 * drop, throw, fishing and fast-play buttons and recount materials. The button methods swap which
 * variant of a button is visible and report a code plus an id to
 * `GuideManager.ShowActionForAward`. The shared `actionId` field carries the last choice from the
 * Not/Ok methods into `Drop` and `Build`. The Finished methods also advance guide steps 23 and 24
 * through event 10000 and `DBManager.AddAction`. Build-fire and fast-play state is stored in
 * `PlayerPrefs` as tick strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActionManager : MonoBehaviour
{
    public static ActionManager instance;

    public NeedCailiaoEnity[] needCailiaos;

    public GameObject dropBtn;

    public GameObject dropNotBtn;

    public GameObject dropOkBtn;

    public GameObject buildNotBtn;

    public GameObject buildOkBtn;

    public GameObject throwBtn;

    public GameObject buildFireBtn;

    public GameObject resetHuobaBtn;

    public GameObject fastPlayBtn;

    public GameObject fastPlayCancelBtn;

    public GameObject fishingDoingBtn;

    public GameObject togetherBtn;

    /// <summary>
    /// Id passed to ShowActionForAward: the Not methods set 3, the Ok methods 2, and the Finished
    /// methods and ClickTogether set 1. It starts at 0 and is shared by the drop, build and
    /// together flows, so Drop and Build report whichever of these ran last.
    /// </summary>
    private int actionId;

    /// <summary>
    /// Sets the singleton before registering handlers, so a handler fired afterwards can reach
    /// ActionManager.instance.
    /// </summary>
    private void Awake()
    {
        ActionManager.instance = this;
        EventManager.AddHandler(30151, new EventManager.OnEvent(this.ShowDropBtn));
        EventManager.AddHandler(30150, new EventManager.OnEvent(this.ShowThrowBtn));
        EventManager.AddHandler(30152, new EventManager.OnEvent(this.ShowFishingBtn));
        EventManager.AddHandler(30153, new EventManager.OnEvent(this.ShowFastPlayBtn));
        EventManager.AddHandler(30250, new EventManager.OnEvent(this.ReCountHuobaCailiao));
    }

    /// <summary>
    /// Resets the drop group to its neutral button, hiding both the not-possible and ok variants.
    /// </summary>
    public void ShowDropBtn()
    {
        this.dropBtn.SetActive(true);
        this.dropNotBtn.SetActive(false);
        this.dropOkBtn.SetActive(false);
    }

    /// <summary>
    /// Reports code 5004 with the stored actionId, so DropNot or DropOk must run first for it to
    /// carry 3 or 2 rather than a value left by another flow.
    /// </summary>
    public void Drop()
    {
        GuideManager.instance.ShowActionForAward(5004, this.actionId);
    }

    public void DropNot()
    {
        this.actionId = 3;
        this.dropBtn.SetActive(false);
        this.dropNotBtn.SetActive(true);
        this.dropOkBtn.SetActive(false);
    }

    public void DropOk()
    {
        this.actionId = 2;
        this.dropBtn.SetActive(false);
        this.dropNotBtn.SetActive(false);
        this.dropOkBtn.SetActive(true);
    }

    /// <summary>
    /// Hides the whole drop group and reports 1 directly, independent of what actionId held before.
    /// </summary>
    public void DropFinished()
    {
        this.actionId = 1;
        this.dropBtn.SetActive(false);
        this.dropNotBtn.SetActive(false);
        this.dropOkBtn.SetActive(false);
        GuideManager.instance.ShowActionForAward(5004, 1);
        // Only at guide step 23 does finishing a drop raise event 10000 with item 30012 and record
        // the "guide23" action; other steps just report the action.
        if (DBManager.instance.guideIndex == 23)
        {
            Wuping wuping = WupingManager.instance.GetWupingById(30012);
            EventManager.OnEvent(10000, new EventParams(wuping, 0, 0, 0, 0, 0, 0));
            DBManager.instance.AddAction("guide23", 1);
        }
    }

    /// <summary>
    /// Same pattern as Drop with code 5005: the id comes from the last BuildNot, BuildOk,
    /// BuildFinished or other setter.
    /// </summary>
    public void Build()
    {
        GuideManager.instance.ShowActionForAward(5005, this.actionId);
    }

    public void BuildNot()
    {
        this.actionId = 3;
        this.buildNotBtn.SetActive(true);
        this.buildOkBtn.SetActive(false);
    }

    public void BuildOk()
    {
        this.actionId = 2;
        this.buildNotBtn.SetActive(false);
        this.buildOkBtn.SetActive(true);
    }

    public void BuildFinished()
    {
        this.actionId = 1;
        this.buildNotBtn.SetActive(false);
        this.buildOkBtn.SetActive(false);
        GuideManager.instance.ShowActionForAward(5005, this.actionId);
        // Guide step 24 mirrors the drop case, using item 30015 and the "guide24" action.
        if (DBManager.instance.guideIndex == 24)
        {
            Wuping wuping = WupingManager.instance.GetWupingById(30015);
            EventManager.OnEvent(10000, new EventParams(wuping, 0, 0, 0, 0, 0, 0));
            DBManager.instance.AddAction("guide24", 1);
        }
    }

    /// <summary>
    /// Showing the throw button also reports code 5006 with id 0 and raises event 10000 for item
    /// 30020 each time it is called.
    /// </summary>
    public void ShowThrowBtn()
    {
        this.throwBtn.SetActive(true);
        GuideManager.instance.ShowActionForAward(5006, 0);
        Wuping wuping = WupingManager.instance.GetWupingById(30020);
        EventManager.OnEvent(10000, new EventParams(wuping, 0, 0, 0, 0, 0, 0));
    }

    /// <summary>
    /// Deactivating before activating makes Unity run OnDisable then OnEnable on the button's
    /// components, even when it was already visible.
    /// </summary>
    public void ShowFishingBtn()
    {
        this.fishingDoingBtn.SetActive(false);
        this.fishingDoingBtn.SetActive(true);
        GuideManager.instance.ShowActionForAward(5008, 0);
    }

    public void HideFishingBtn()
    {
        this.fishingDoingBtn.SetActive(false);
    }

    public void HideThrowBtn()
    {
        this.throwBtn.SetActive(false);
    }

    public void ShowHuobaBtn()
    {
        this.buildFireBtn.SetActive(true);
        this.ReCountHuobaCailiao();
    }

    /// <summary>
    /// Recounts materials for one item; its lArguments must hold a HuobaBukk, because the `as` cast
    /// gives null otherwise.
    /// </summary>
    public void ReCountHuobaCailiaoBySingle(Wuping wp)
    {
        HuobaBukk huobaBukk = wp.lArguments as HuobaBukk;
        huobaBukk.ReCountCailiaoBySingle();
    }

    public void ReCountHuobaCailiaoByDetail(Dictionary<Wuping, int> cailiao)
    {
    }

    /// <summary>
    /// Walks the huobaBukkVoters dictionary of item 10134 and has each registered item's HuobaBukk
    /// recount its materials; it also runs when event 30250 fires.
    /// </summary>
    public void ReCountHuobaCailiao()
    {
        Wuping fireBox = WupingManager.instance.GetWupingById(10134);
        var enumerator = fireBox.huobaBukkVoters.GetEnumerator();
        while (enumerator.MoveNext())
        {
            KeyValuePair<int, Wuping> keyValuePair = enumerator.Current;
            keyValuePair.Value.GetHuobaBukk().ReCountCailiao();
        }
    }

    public void HideHuobaBtn()
    {
        this.buildFireBtn.SetActive(false);
    }

    /// <summary>
    /// Writes "-1" to the same "newfireTime" key that BuildNewFire fills with a tick count.
    /// </summary>
    public void ResetHuobaTime()
    {
        PlayerPrefs.SetString("newfireTime", "-1");
    }

    /// <summary>
    /// Below 10 new fires it reports code 5010 and stores DateTime.Now.Ticks as a string. From 10
    /// on it hides the button, zeroes both the ground's lArguments and the player's newFireNum, and
    /// reports 5011 instead.
    /// </summary>
    public void BuildNewFire()
    {
        if (DBManager.instance.GetNewFireNum() < 10)
        {
            GuideManager.instance.ShowActionForAward(5010, 0);
            long ticks = DateTime.Now.Ticks;
            PlayerPrefs.SetString("newfireTime", ticks.ToString());
        }
        else
        {
            this.HideHuobaBtn();
            MapManager.instance.mainGround.lArguments = 0;
            PlayerArguments playerArguments = PlayerController.instance.GetPlayerArguments();
            playerArguments.newFireNum = 0;
            GuideManager.instance.ShowActionForAward(5011, 0);
        }
    }

    /// <summary>
    /// The fast-play button is only offered outside demo play, and it always starts with the cancel
    /// button hidden.
    /// </summary>
    public void ShowFastPlayBtn()
    {
        if (!DBManager.instance.isPlayDemo)
        {
            this.fastPlayCancelBtn.SetActive(false);
            this.fastPlayBtn.SetActive(true);
        }
    }

    public void HideFastPlayBtn()
    {
        this.fastPlayBtn.SetActive(false);
    }

    /// <summary>
    /// Records the start as a tick string under "speedFishStartTime" before reporting code 5012
    /// with id -1; SureFastPlay later brings back the cancel button.
    /// </summary>
    public void FastPlay()
    {
        this.fastPlayCancelBtn.SetActive(false);
        long ticks = DateTime.Now.Ticks;
        PlayerPrefs.SetString("speedFishStartTime", ticks.ToString());
        GuideManager.instance.ShowActionForAward(5012, -1);
    }

    public void SureFastPlay()
    {
        this.fastPlayCancelBtn.SetActive(true);
    }

    public void FishingDoing()
    {
        this.fishingDoingBtn.SetActive(false);
    }

    public void ShowTogetherBtn(bool isShow)
    {
        this.togetherBtn.SetActive(isShow);
    }

    public void ClickTogether()
    {
        this.actionId = 1;
        this.togetherBtn.SetActive(false);
        GuideManager.instance.ShowActionForAward(5015, this.actionId);
    }
}
