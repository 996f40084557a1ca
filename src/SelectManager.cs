/*
 * Runs the level-select screen. `Awake` paints each scene item's lock or star state from
 * `DBManager`. `Start` applies the child-mode play and rest limits, shows gold and the task badge,
 * runs pending guide steps and registers event 114 to refresh gold. The `Open*Index` methods each
 * show the optional mask, activate one panel, call its `Init` and remember it in `lastIndex`, so
 * `CloseIndex` knows which panel to hide. The remaining methods handle language text, level reset
 * and one-shot sounds.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SelectManager : MonoBehaviour
{
    public static SelectManager instance;

    public RectTransform goldNumText;

    public RectTransform goldNumRect;

    public RectTransform goldImageRect;

    public RectTransform taskNumRect;

    public RectTransform taskNumBoxRect;

    public RectTransform taskNumText;

    /// <summary>
    /// Only the most recently opened panel is kept here, so CloseIndex hides that one and no other.
    /// </summary>
    private BaseIndex lastIndex;

    public GameObject mengBanObj;

    public BaseIndex plantIndex;

    public BaseIndex trapIndex;

    public BaseIndex catchIndex;

    public BaseIndex toolIndex;

    public BaseIndex foodIndex;

    public BaseIndex tinengIndex;

    public BaseIndex taskIndex;

    public BaseIndex settingsIndex;

    public BaseIndex sceneDetailIndex;

    public BaseIndex rechargeIndex;

    public BaseIndex shopIndex;

    public BaseIndex rankingIndex;

    private int finishTaskNum;

    public LangTextCls[] langTexts;

    public SceneItem[] sceneItems;

    private AudioSource audioSource;

    public AudioClip openDituClip;

    public AudioClip comeJiemianClip;

    public AudioClip comBtnClickClip;

    public AudioClip comCancelClip;

    public GameObject scenesObjs;

    /// <summary>
    /// Set by ChildModeLoadWait when either the play window or the rest window is still running.
    /// </summary>
    private bool childCantDeepPlay;

    private int childPlayMin;

    /// <summary>
    /// Rest length in minutes, read from "setting_childModeTimeBet"; 30 by default.
    /// </summary>
    private float childModeTimeBet;

    private void Awake()
    {
        SelectManager.instance = this;
        // Every marker is cleared first, so exactly one of lock, no-star, has-star or all-star
        // ends up visible for stars 0 to 2. Any other star value leaves all four hidden but still
        // indexes onSprites with it.
        for (int i = 0; i < this.sceneItems.Length; i++)
        {
            SceneItem sceneItem = this.sceneItems[i];
            sceneItem.noStarObj.SetActive(false);
            sceneItem.hasStarObj.SetActive(false);
            sceneItem.allStarObj.SetActive(false);
            sceneItem.lockObj.SetActive(false);
            if (DBManager.instance.levelLocks[sceneItem.level])
            {
                sceneItem.lockObj.SetActive(true);
                LightUtils.SetSprite(sceneItem.goBtn, sceneItem.lockSprite);
            }
            else
            {
                // storys[level] is the star count and also the index into onSprites; for example 1
                // shows hasStarObj and uses onSprites[1].
                int stars = DBManager.instance.storys[sceneItem.level];
                switch (stars)
                {
                    case 0:
                        sceneItem.noStarObj.SetActive(true);
                        break;
                    case 1:
                        sceneItem.hasStarObj.SetActive(true);
                        break;
                    case 2:
                        sceneItem.allStarObj.SetActive(true);
                        break;
                }
                LightUtils.SetSprite(sceneItem.goBtn, sceneItem.onSprites[stars]);
            }
        }
    }

    /// <summary>
    /// Recomputes the child-mode limits from PlayerPrefs. Stored times are DateTime.Now tick
    /// strings, and dividing a difference by 10,000,000 turns ticks into seconds. The long, int and
    /// float Parse calls throw FormatException if a stored value is not numeric.
    /// </summary>
    private void ChildModeLoadWait()
    {
        // Defaults are reapplied on every call, so turning child mode off clears an earlier block.
        this.childModeTimeBet = 30f;
        this.childPlayMin = 20;
        this.childCantDeepPlay = false;
        string childMode = PlayerPrefs.GetString("setting_childMode", "0");
        if (childMode == "1")
        {
            this.childModeTimeBet = float.Parse(PlayerPrefs.GetString("setting_childModeTimeBet", "30"));
            this.childPlayMin = int.Parse(PlayerPrefs.GetString("setting_childModePlayMin", "20"));
            long childLastTime = long.Parse(PlayerPrefs.GetString("childLastTime", "0"));
            if (childLastTime > 0L)
            {
                // Example: childPlayMin 20 gives 1200 s. A start 600 s ago is still inside the
                // window, so further play is blocked.
                long playedSeconds = (DateTime.Now.Ticks - childLastTime) / 10000000L;
                long playSeconds = (long)this.childPlayMin * 60L;
                if (playedSeconds < playSeconds)
                {
                    this.childCantDeepPlay = true;
                    if (PlayerPrefs.GetString("setting_childModeTimeBetYet", "0") == "2")
                    {
                        MyAdManager.instance.ShowHuobaad();
                    }
                }
                else if (!this.childCantDeepPlay && PlayerPrefs.GetString("setting_childModeTimeBetYet", "0") == "2")
                {
                    GameObject leaveHomeEvent = new GameObject("LeaveHomeEvent");
                    leaveHomeEvent.AddComponent<LeaveHomeEvent>();
                    leaveHomeEvent.transform.SetParent(base.transform);
                }
            }
            else if (childLastTime == -1L)
            {
                this.childCantDeepPlay = true;
            }
            // The rest check runs after the play check, so it can still block even when the play
            // window has passed.
            long deepPlayLastTime = long.Parse(PlayerPrefs.GetString("childDeepPlayLastTime", "0"));
            if (deepPlayLastTime > 0L)
            {
                this.childModeTimeBet = float.Parse(PlayerPrefs.GetString("setting_childModeTimeBet", "30"));
                long restedSeconds = (DateTime.Now.Ticks - deepPlayLastTime) / 10000000L;
                // Example: a 30-minute rest is 1800 s. With 2000 s elapsed the rest is over, and
                // "childDeepPlay" and "childLastTime" are cleared so a new play window can start.
                long restSeconds = (long)(this.childModeTimeBet * 60f);
                if (restedSeconds < restSeconds)
                {
                    this.childCantDeepPlay = true;
                }
                else
                {
                    PlayerPrefs.SetInt("childDeepPlay", 0);
                    PlayerPrefs.SetString("childLastTime", "0");
                }
            }
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// Child-mode limits are loaded before anything else on the screen. Handler 114 is registered
    /// only after the first SetGoldNum call.
    /// </summary>
    private void Start()
    {
        this.ChildModeLoadWait();
        this.SetGoldNum(DBManager.instance.GetGold(), DBManager.instance.GetTaskGold());
        if (DBManager.instance.guideIndex == 13)
        {
            RoleController.instance.DoShowNewRole();
        }
        EventManager.AddHandler(114, new EventManager.OnEvent(this.ResetGoldNum));
        this.ResetLanguageText();
        if (DBManager.instance.GetReceiveAward())
        {
            TaskManager.instance.ShowGetAwardImage(true);
        }
        // Negative guide indexes -1 and -2 are turned into the "guide13" and "guide29" actions
        // here.
        if (DBManager.instance.guideIndex == -1)
        {
            DBManager.instance.AddAction("guide13", 1);
        }
        if (DBManager.instance.guideIndex == -2)
        {
            DBManager.instance.AddAction("guide29", 1);
        }
        // The share prompt appears only when sharing hasn't happened, this isn't demo play, and
        // the API reports at least 50 games.
        if (!DBManager.instance.shareState && !DBManager.instance.isPlayDemo && APIClient.instance.playGames >= 50)
        {
            ScreenshotShareHelper.Instance.OpenSelectPah();
        }
    }

    /// <summary>
    /// Skips everything when goldNumText is not assigned. The task badge is hidden for zero or
    /// negative counts and capped at "99" above that; for example 150 shows "99".
    /// </summary>
    private void SetGoldNum(int num, int taskNum)
    {
        if (this.goldNumText == null)
        {
            return;
        }
        this.goldNumText.GetComponent<Text>().text = GameUtils.instance.GetGoldStrBy10000(num);
        if (taskNum <= 0)
        {
            this.taskNumRect.gameObject.SetActive(false);
        }
        else
        {
            this.taskNumRect.gameObject.SetActive(true);
            this.taskNumText.GetComponent<Text>().text = ((taskNum <= 99) ? taskNum.ToString() : "99");
        }
    }

    public void ResetGoldNum()
    {
        if (this.goldNumText == null)
        {
            return;
        }
        this.SetGoldNum(DBManager.instance.GetGold(), DBManager.instance.GetTaskGold());
        // Each refresh also starts the pulse animation; the values are set first, so the new
        // numbers are what grows.
        base.StartCoroutine(this.ExpandGoldNumRect());
    }

    /// <summary>
    /// Multiplies the scale by 1.02 for 20 frames, about 1.49 times the starting scale, then snaps
    /// it back to 1 regardless of where it started.
    /// </summary>
    private IEnumerator ExpandGoldNumRect()
    {
        for (int i = 0; i < 20; i++)
        {
            this.goldNumRect.localScale *= 1.02f;
            this.goldImageRect.localScale *= 1.02f;
            yield return new WaitForEndOfFrame();
        }
        this.goldNumRect.localScale = new Vector3(1f, 1f, 1f);
        this.goldImageRect.localScale = new Vector3(1f, 1f, 1f);
        yield break;
    }

    private IEnumerator ExpandTaskNumRect()
    {
        for (int i = 0; i < 20; i++)
        {
            this.taskNumBoxRect.localScale *= 1.02f;
            yield return new WaitForEndOfFrame();
        }
        this.taskNumBoxRect.localScale = new Vector3(1f, 1f, 1f);
        yield break;
    }

    public void OpenSettingsIndex()
    {
        // Opening settings also pulses the task badge through the same 20-frame scale-up.
        base.StartCoroutine(this.ExpandTaskNumRect());
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.settingsIndex;
        this.settingsIndex.gameObject.SetActive(true);
        this.settingsIndex.Init();
    }

    public void OpenTaskIndex()
    {
        // The finished-task count restarts at 0 each time the task panel opens.
        this.finishTaskNum = 0;
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.taskIndex;
        this.taskIndex.gameObject.SetActive(true);
        this.taskIndex.Init();
    }

    public void OpenRankingIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.rankingIndex;
        this.rankingIndex.gameObject.SetActive(true);
        this.rankingIndex.Init();
    }

    public void OpenShopIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.shopIndex;
        this.shopIndex.gameObject.SetActive(true);
        this.shopIndex.Init();
    }

    public void OpenTinengIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.tinengIndex;
        this.tinengIndex.gameObject.SetActive(true);
        this.tinengIndex.Init();
    }

    public void OpenFoodIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.foodIndex;
        this.foodIndex.gameObject.SetActive(true);
        this.foodIndex.Init();
    }

    public void OpenToolIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.toolIndex;
        this.toolIndex.gameObject.SetActive(true);
        this.toolIndex.Init();
    }

    public void OpenCatchIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.catchIndex;
        this.catchIndex.gameObject.SetActive(true);
        this.catchIndex.Init();
    }

    public void OpenTrapIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.trapIndex;
        this.trapIndex.gameObject.SetActive(true);
        this.trapIndex.Init();
    }

    public void OpenPlantIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.plantIndex;
        this.plantIndex.gameObject.SetActive(true);
        this.plantIndex.Init();
    }

    /// <summary>
    /// Unlike the other panels, this one is initialised through RechargeIndex.Init(true), so
    /// rechargeIndex must hold a RechargeIndex component.
    /// </summary>
    public void OpenRechargeIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.rechargeIndex;
        this.rechargeIndex.gameObject.SetActive(true);
        (this.rechargeIndex as RechargeIndex).Init(true);
    }

    /// <summary>
    /// The level is handed to SceneDetailIndex.Init, which requires sceneDetailIndex to hold that
    /// component type.
    /// </summary>
    public void OpenSceneDetail(int level)
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(true);
        }
        this.lastIndex = this.sceneDetailIndex;
        this.sceneDetailIndex.gameObject.SetActive(true);
        (this.sceneDetailIndex as SceneDetailIndex).Init(level);
    }

    /// <summary>
    /// The menu back to its first state: no panel open.
    /// </summary>
    public void InitSelect()
    {
        // CloseIndex runs before lastIndex is cleared, because it reads lastIndex to know which
        // panel to hide.
        this.CloseIndex();
        this.lastIndex = null;
    }

    /// <summary>
    /// Always hides the mask when it is assigned. lastIndex is not cleared, so a second call hides
    /// the same panel again and re-raises event 5001 if that panel is the recharge one.
    /// </summary>
    public void CloseIndex()
    {
        if (this.mengBanObj != null)
        {
            this.mengBanObj.SetActive(false);
        }
        if (this.lastIndex != null)
        {
            if (this.lastIndex == this.rechargeIndex)
            {
                EventManager.OnEvent(5001);
            }
            this.lastIndex.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each text first gets chinessText. When settingsIndex is assigned and chinessText is not
    /// null, language 1 switches to engText, 4 to tawusiyawText and 5 to indiyaText; languages 2, 3
    /// and any other value keep chinessText.
    /// </summary>
    public void ResetLanguageText()
    {
        foreach (LangTextCls langTextCls in this.langTexts)
        {
            foreach (Text text in langTextCls.texts)
            {
                LightUtils.SetText(text, langTextCls.chinessText);
                if (this.settingsIndex != null)
                {
                    if (langTextCls.chinessText != null)
                    {
                        switch (DBManager.instance.language)
                        {
                            case 1:
                                LightUtils.SetText(text, langTextCls.engText);
                                break;
                            case 2:
                                LightUtils.SetText(text, langTextCls.chinessText);
                                break;
                            case 3:
                                LightUtils.SetText(text, langTextCls.chinessText);
                                break;
                            case 4:
                                LightUtils.SetText(text, langTextCls.tawusiyawText);
                                break;
                            case 5:
                                LightUtils.SetText(text, langTextCls.indiyaText);
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Child-mode limits are recomputed before DBManager resets the target level.
    /// </summary>
    public void SyncResetLevel(int targetLevel)
    {
        this.ChildModeLoadWait();
        DBManager.instance.RestTargetLevel(targetLevel);
    }

    /// <summary>
    /// PlayClipAtPoint plays the clip from a temporary audio source at the world origin; the same
    /// holds for the other two sound methods.
    /// </summary>
    public void PlayJiemianSound()
    {
        AudioSource.PlayClipAtPoint(this.comeJiemianClip, new Vector3(0f, 0f, 0f));
    }

    public void PlayBtnClickSound()
    {
        AudioSource.PlayClipAtPoint(this.comBtnClickClip, new Vector3(0f, 0f, 0f));
    }

    public void PlayCancelSound()
    {
        AudioSource.PlayClipAtPoint(this.comCancelClip, new Vector3(0f, 0f, 0f));
    }
}
