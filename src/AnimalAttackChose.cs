/*
 * Drives a level-choosing panel: Init records the scene level, ShowClickOut opens the chooser,
 * ChoseAttackLevel stores a pending choice, and ChoseSure commits it. Each entry point that opens
 * a board or commits first checks DataManager.readyData.buyPeopleModeText, and when it is 0 it
 * raises an alert through the ActivityTopManager on the same GameObject instead. Committing logs
 * the choice, grants a consumable through CoinManager, saves coins and refreshes the coin cache
 * before starting the WaitLoadEntry coroutine.
 */
using System;
using I2.Loc;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class AnimalAttackChose : MonoBehaviour
{
    public GameObject choseText;
    public Image animalAttackIcon;
    public int attackLevel;
    // 从Status存储过来
    private int choseAttackLevel;
    public GameObject clickOutObj;
    public Image[] attackIcons;
    public Button[] attackButtons;
    public Text[] attackTexts;
    private int nowSceneLevel;
    // 当前正在选中的
    private int willChoseAttackLevel = 0;
    public GameObject willSureBoard;
    public Image choseShowIcon;

    /// <summary>
    /// Run this before ShowClickOut, because nowSceneLevel feeds the entry tag there. It also seeds
    /// choseAttackLevel from the same value and redraws icons and texts.
    /// </summary>
    public void Init(int level)
    {
        nowSceneLevel = level;
        // 初始化level
        choseAttackLevel = level;
        InitMyIconAndText();
    }

    // 点开查看level
    public void ShowClickOut()
    {
        // A value of 0 blocks the chooser and shows the alert; any other value opens it.
        if (DataManager.readyData.buyPeopleModeText == 0)
        {
            gameObject.GetComponent<ActivityTopManager>().CallAlert(
                LangManager.GetNowLangText("iap_text99"),
                LangManager.GetNowLangText("iap_text98"),
                LangManager.GetNowLangText("No"),
                LangManager.GetNowLangText("Yes"),
                0
            );
        }
        else
        {
            // The tag is built from the scene level, e.g. nowSceneLevel 2 gives "level2".
            DataManager.idTimeOut(1, "entry", "level" + nowSceneLevel);
            if (nowSceneLevel == 2)
            {
                Debug.Log(String.Format("【LEVEL】  {0}  【COUNT】  2", DataManager.readyData.userId));
            }
            else {
                Debug.Log(String.Format("【LEVEL】  {0}  【COUNT】  0", DataManager.readyData.userId));
            }
            clickOutObj.SetActive(true);
        }
    }

    public void CancelClickOut()
    {
        clickOutObj.SetActive(false);
    }

    // 选择一个level
    public void ChoseAttackLevel(int choseId)
    {
        // Only the pending selection changes and the icons redraw; nothing is logged or granted
        // until ChoseSure.
        willChoseAttackLevel = choseId;
        InitMyIconAndText();
    }

    // 点击选择敌人
    private void ShowSureBoard()
    {
        // Same gate as ShowClickOut: with buyPeopleModeText 0 the confirm board stays hidden and
        // the alert appears.
        if (DataManager.readyData.buyPeopleModeText == 0)
        {
            gameObject.GetComponent<ActivityTopManager>().CallAlert(LangManager.GetNowLangText("iap_text99"), LangManager.GetNowLangText("iap_text98"), LangManager.GetNowLangText("No"), LangManager.GetNowLangText("Yes"), 0);
        }
        else
        {
            willSureBoard.SetActive(true);
        }
    }

    // 全局启动
    public void ChoseSure()
    {
        if (DataManager.readyData.buyPeopleModeText == 0)
        {
            gameObject.GetComponent<ActivityTopManager>().CallAlert(LangManager.GetNowLangText("iap_text99"), LangManager.GetNowLangText("iap_text98"), LangManager.GetNowLangText("No"), LangManager.GetNowLangText("Yes"), 0);
            return;
        }
        else
        {
            DataManager.idTimeOut(1, "entry", "animalPuzzle");
            // The logged count is 1, 2 or 3 for those selections and 0 for any other value,
            // including the default 0 when nothing was chosen.
            if (willChoseAttackLevel == 1)
            {
                Debug.Log(String.Format("【ANIMAL】  {0}  【COUNT】  1", DataManager.readyData.userId));
            }
            else if (willChoseAttackLevel == 2)
            {
                Debug.Log(String.Format("【ANIMAL】  {0}  【COUNT】  2", DataManager.readyData.userId));
            }
            else if (willChoseAttackLevel == 3)
            {
                Debug.Log(String.Format("【ANIMAL】  {0}  【COUNT】  3", DataManager.readyData.userId));
            }
            else {
                Debug.Log(String.Format("【ANIMAL】 {0} 【COUNT】 0", DataManager.readyData.userId));
            }
            // The coin grant is saved and the cache refreshed before the coroutine starts, so the
            // new balance is stored ahead of the scene transition.
            CoinManager.GainCoin(Consumables.PropsForType("Name_Animal_Merge", 4), "1", "MyShowView");
            CoinManager.SaveCoin();
            CoinCacheManager.instance.SetInfo();
            StartCoroutine(WaitLoadEntry());
        }
    }
    /// <summary>
    /// Hides the confirm board without changing willChoseAttackLevel.
    /// </summary>
    public void ChoseCancel()
    {
        willSureBoard.SetActive(false);
    }
}
