/*
 * Runs the pause and game-over panel and the save flow. SaveGame and SaveGameAndQuit set the
 * shared saving and ifQuit flags and call GameDataManager.Backup. GetSaveProcess then reports
 * progress into myProcess, and Update polls it each frame, choosing a success or failure path
 * within a 5-second timeout. OpenGameOver decides which save buttons appear and, through
 * CheckPeopleStatus, sets the death text and the warning flags that CheckPjSaveStatus counts to
 * allow or block saving. In child mode, sensor values pass through LogEvent to MyLog, which is
 * limited by a cooldown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Achievements;
using UnityEngine;
using UnityEngine.UI;

public class ExitManager : MonoBehaviour
{
    public static ExitManager instance;

    public GameObject allObj;        //总和菜单的所有物体
    public GameObject resumeBtnObj;     //继续按钮的物体
    public GameObject saveBtnObj;       //保存并退出按钮物体
    public GameObject backBtnObj;       //回出生点按钮物体
    public GameObject saveAndBackBtnObj;    //保存并回出生点
    public GameObject resumeGrayBtnObj;     //继续按钮的物体
    public GameObject saveGrayBtnObj;       //保存并退出按钮物体
    public GameObject backGrayBtnObj;       //回出生点按钮物体
    public GameObject saveAndBackGrayBtnObj;    //保存并回出生点
    public GameObject gameOverObj;      //弹出小人死亡后的Obj

    public Text dayText;            //保存按钮天数
    public Text gameOverDayText;        //gameOver显示的天数

    public Image iconSprite;        //保存的图片可以再换下
    public Text sceneTitle;         //根据不同场景的称呼
    public Text whyDieText;         //小人死亡的原因（挨饿/没药吃）
    /// <summary>
    /// Day count for the death display; after an accident it is set to dieCount minus 1, so a
    /// dieCount of 3 gives 2.
    /// </summary>
    private int currentDay;       //小人活到的天数

    private List<PlaceFood> currentPlaceFood;       //当前正在发生病症的小人，用来给第三章节的药物使用的

    /// <summary>
    /// True from the moment a save is requested until Update settles it by a progress report or by
    /// timeout.
    /// </summary>
    public bool saving;                 //是否正在保存
    bool saveSuccess;                   //保存成功没
    bool ifAutoSave;                    //是不是自动保存
    bool ifQuit;                          //是退出还是继续
    /// <summary>
    /// -1 means no progress has been reported; any value of 0 or more from GetSaveProcess counts as
    /// a finished save.
    /// </summary>
    private int myProcess;       //我的保存进度
    private float autoSaveCd;
    /// <summary>
    /// Seconds left before a pending save is treated as failed; refilled to 5 after each result.
    /// </summary>
    private float checkSaveTime;

    private delegate void LogDelegate(int log);
    /// <summary>
    /// Subscribed only in child mode, so elsewhere OnLogEvent just writes the log line.
    /// </summary>
    LogDelegate LogEvent;

    /// <summary>
    /// Danger type numbers mapped to arrays of localization keys, built once in Awake.
    /// </summary>
    Dictionary<int, string[]> dangerMsg;

    /// <summary>
    /// Cooldown flag: while it is true, sensor value 1 shows nothing.
    /// </summary>
    bool childModeStopPlay;
    float childModeTimeBet = 3;

    /// <summary>
    /// Stays false until UIManager exists, so Update retries the scene icon every frame until then.
    /// </summary>
    bool hasShowGameSceneIcon = false;

    void Awake()
    {
        instance = this;
        if (GameDataManager.GameType == GameType.ChildMode)
            LogEvent += MyLog;
        // The loading icon path ends in the current scene number, so scene 3 loads loadingIcon_3.
        iconSprite.sprite = Resources.Load("loadingIconSprites/loadingIcon_" + GameDataManager.Instance.currentScene, typeof(Sprite)) as Sprite;
        autoSaveCd = 5f;
        sceneTitle.text = Localization.instance.GetChinese("labs/labs_name" + GameDataManager.Instance.currentScene);

        whyDieText.text = Localization.instance.GetChinese("pause_dead") ;
        saveSuccess = false;
        ifAutoSave = false;
        // Starts at -1 so Update does not treat the first save as already reported.
        myProcess = -1;
        checkSaveTime = 5f;
        childModeStopPlay = false;
        // Type 23 maps to several keys and every other type to one; 22 and 31 share a key, as do
        // 20 and 32.
        dangerMsg = new Dictionary<int, string[]>()
        {
            {1,new string[]{"l2"} },
            {2,new string[]{ "canyin1"} },
            {16,new string[]{ "l16"} },
            {3,new string[]{"l3" } },
            {5,new string[]{ "l5"} },
            {8,new string[]{ "l8"} },
            {19,new string[]{ "l19"} },
            {22,new string[] { "l22"} },
            {23,new string[] { "jinzhongyao72_1",  "jinzhongyao72_2",  "jinzhongyao72_3_1",  "jinzhongyao72_3_2",  "jinzhongyao72_3_3",  "jinzhongyao72_3_4",  "jinzhongyao72_3_5", "jinzhongyao72_4_1",  "jinzhongyao72_4_2",  "jinzhongyao72_4_3", "jinzhongyao72_5", "jinzhongyao72_6", "jinzhongyao72_7" } },
            {17,new string[]{ "c3-1-1"} },
            {18,new string[]{ "c4-1-5"} },
            {9,new string[]{ "c5-1"} },
            {20,new string[]{ "c5-3-1"} },
            {29,new string[]{ "l1"} },
            {31,new string[]{ "l22"} },
            {32,new string[]{ "c5-3-1"} },
        };
    }
    IEnumerator ChildModeLoadWait()
    {
        // After 1 second the cooldown begins, and in a child scene Update clears it 3 seconds
        // later; a value 1 reading inside that window shows nothing.
        yield return new WaitForSeconds(1);
        childModeStopPlay = true;
    }
    void OnLogEvent(int log)
    {
        Debug.Log("Sensor is " + log);
        // Null when no handler is attached, which happens outside child mode.
        if (LogEvent != null)
            LogEvent(log);
    }
    void MyLog(int log)
    {
        switch (log)
        {
            case 0:
                break;
            case 1:
                // The pop appears only outside the cooldown and then starts it, so repeated
                // readings give at most one pop per cooldown.
                if (childModeStopPlay) return;
                SavePop.instance.ShowPop("pause_save_found_joker", "", 5);
                childModeStopPlay = true;
                break;
            case 2:
                break;
        }
    }
    void Start()
    {
        // Scene 0 stops the character-select sound when this starts.
        if (GameDataManager.Instance.currentScene == 0)
            AudioManager.instance.StopWithName("characterSelectSound");
       
        if (GameDataManager.GameType == GameType.ChildMode)
            StartCoroutine(ChildModeLoadWait());
    }

    public void GetSaveProcess(int jindu)
    {
        // Update reads this only while saving is true, and resets it to -1 after handling it.
        myProcess = jindu;

    }

    void Update()
    {
        // The cooldown counts down only in a child scene under child mode; elsewhere
        // childModeStopPlay keeps whatever value it has.
        if (GameDataManager.Instance.isChildScene&&GameDataManager.GameType == GameType.ChildMode)
        {
            if (childModeStopPlay)
            {
                childModeTimeBet -= Time.deltaTime;
                if (childModeTimeBet <= 0)
                {
                    childModeStopPlay = false;
                    // Refilled to 3 so the next cooldown lasts just as long.
                    childModeTimeBet = 3;
                }
            }
        }

        if (saving)
        {
            checkSaveTime -= Time.deltaTime;
            // Settles on whichever comes first, a progress report or the 5-second timeout; a save
            // reported after 1.2 seconds is handled on the next frame.
            if (checkSaveTime <= 0 || myProcess >= 0)
            {
                checkSaveTime = 5f;
                saving = false;
                if (myProcess >= 0)
                {
                    // A manual save that quits goes through QuitSuccess, a plain manual save
                    // through SaveGameSuccess, and an auto save through AutoSaveGameSuccess.
                    if (!ifAutoSave && ifQuit)
                        StartCoroutine(QuitSuccess());
                    else if (!ifAutoSave)
                        SaveGameSuccess();
                    else
                        AutoSaveGameSuccess();
                    // Reset so the next save waits for a new report.
                    myProcess = -1;
                }
                else
                {
                    // On timeout a manual save tells that it failed, and one that quits still goes
                    // back to the menu; an auto save gets no message.
                    if (!ifAutoSave)
                        SavePop.instance.ShowPop("common_fail", "", 2);
                    if (!ifAutoSave && ifQuit)
                        StartCoroutine(RealQuitSuccess());
                }
            }
        }
        if(!hasShowGameSceneIcon)
            ShowGameSceneIcon();
    }

    void ShowGameSceneIcon()
    {
        if(UIManager.instance!=null)
        {
            hasShowGameSceneIcon = true;
            string iconName = "game_icon_" + GameDataManager.Instance.currentScene;
            // The prefab must have an Image as child 0 and a Text as child 1; it is placed at y
            // 720 on the top canvas.
            GameObject icon=Instantiate(Resources.Load("pops/SceneIconRef", typeof(GameObject)) as GameObject, UIManager.instance.topCanvas.transform);
            icon.transform.localPosition = new Vector3(0,720,0);
            icon.transform.GetChild(1).GetComponent<Text>().text = Localization.instance.GetChinese("labs/labs_name" + GameDataManager.Instance.currentScene);
            // Scenes 2 to 6, 14 to 16, 21 and 22 share game_icon_pay, and scenes 17 to 20 share
            // game_icon_pay2; any other scene, such as 7, keeps game_icon_7.
            if (iconName == "game_icon_14" || iconName == "game_icon_15" || iconName == "game_icon_16"|| iconName == "game_icon_2" || iconName == "game_icon_21" || iconName == "game_icon_22" || iconName == "game_icon_3" || iconName == "game_icon_4" || iconName == "game_icon_5" || iconName == "game_icon_6")
                iconName = "game_icon_pay";
            if (iconName == "game_icon_17" || iconName == "game_icon_18" || iconName == "game_icon_19" || iconName == "game_icon_20")
                iconName = "game_icon_pay2";
            icon.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("icons/chapterbar/" + iconName, typeof(Sprite)) as Sprite;
        }
    }

    /// <summary>
    /// 点击死亡后能够弹出面板，但不能保存进度
    /// </summary>
    public void OpenGameOver()
    {

        gameOverDayText.text = Localization.instance.GetChinese("labs/labs_name" + GameDataManager.Instance.currentScene);
        // With no recorded deaths or in child mode, no save button shows, normal or gray.
        if (PeopleLifeManager.instance.dieCount == 0 || GameDataManager.GameType == GameType.ChildMode)
        {
            saveBtnObj.SetActive(false);
            saveAndBackBtnObj.SetActive(false);
            saveGrayBtnObj.SetActive(false);
            saveAndBackGrayBtnObj.SetActive(false);

        }
        else
        {
            
            // Otherwise the normal buttons stay hidden, and the gray ones show only when
            // CheckPjSaveStatus allows saving.
            saveBtnObj.SetActive(false);
            saveAndBackBtnObj.SetActive(false);
            if (CheckPjSaveStatus())
            {
                saveGrayBtnObj.SetActive(true);
                saveAndBackGrayBtnObj.SetActive(true);
            }
            else
            {
                saveGrayBtnObj.SetActive(false);
                saveAndBackGrayBtnObj.SetActive(false);
            }
        }
        gameOverObj.SetActive(true);
        // Fills whyDieText and the warning flags for the panel just shown.
        CheckPeopleStatus();
    }
    public void OpenExit()
    {
        UIManager.instance.OpenPop("pops/pausePop");
        return;
    }

    /// <summary>
    /// 检查对应小人的状态，看是哪一个物体先死亡
    /// </summary>
    void CheckPeopleStatus()
    {

        for (int i = 1; i < GameDataManager.Instance.currentScene; i++)
        {
            if (dangerMsg.ContainsKey(1)) break;
            //判断哪些小人饿死了
            List<PlaceFood> placeFoods = GameDataManager.Instance.placeFood.FindAll(
            delegate (PlaceFood u)
            {
                return u.scene == i;
            }
             );
            currentDay = GameDataManager.Instance.days;
            if ((GameDataManager.Instance.days - placeFoods[0].days) >= (placeFoods[0].foodnumber == 0 ? 1 : (placeFoods[0].foodnumber  * 4)))
            {
                whyDieText.text = Localization.instance.GetChinese("pausepop_starved2");
                currentPlaceFood = placeFoods;
                ClickWhatTypeDanger(0);
                break;
            }
        }//判断哪些物体发生了事故
        // The newest entry in deadType decides the reason: its sibling index minus 1 is the danger
        // type, so an object at sibling index 4 gives case 3.
        if (allObj.GetComponent<PeopleLifeManager>().deadType.Count != 0)
        {
            currentDay = PeopleLifeManager.instance.dieCount - 1;
            GameObject deadobj = allObj.GetComponent<PeopleLifeManager>().deadType[allObj.GetComponent<PeopleLifeManager>().deadType.Count - 1];
            ClickWhatTypeDanger(deadobj.transform.GetSiblingIndex() - 1);
            // Each case sets the matching ifGetWarningMsg flags, which CheckPjSaveStatus counts,
            // and a death text; types with no case, such as 4 or 10, keep the text set before.
            switch (deadobj.transform.GetSiblingIndex() - 1)
            {
                case 1:
                    GameDataManager.Instance.ifGetWarningMsg[4] = true;
                    whyDieText.text = Localization.instance.GetChinese("pause_dead") ;
                    break;
                case 16:
                    if (GameDataManager.Instance.ifOpenMachineDevil)
                        whyDieText.text = Localization.instance.GetChinese("pause_sheepDied") ;
                    else
                        whyDieText.text = Localization.instance.GetChinese("pausepop_danger_16");
                    break;
                case 2:
                    // Flag 21 is set only when saveAndSeeIfDead holds; the text is set either way.
                    if (PeopleLifeManager.instance.saveAndSeeIfDead) GameDataManager.Instance.ifGetWarningMsg[21] = true;
                    whyDieText.text = Localization.instance.GetChinese("pause_sheepDied") ;
                    break;
                case 3:
                case 5:
                    GameDataManager.Instance.ifGetWarningMsg[6] = true;
                    // Types 3 and 5 share this case, and flag 17 is added when whereStop is 5.
                    if (JiuHuManager.instance.whereStop == 5) GameDataManager.Instance.ifGetWarningMsg[17] = true;
                    whyDieText.text = Localization.instance.GetChinese("pausepop_danger_3");
                    break;
                case 7:
                    GameDataManager.Instance.ifGetWarningMsg[10] = true;
                    whyDieText.text = Localization.instance.GetChinese("Sci-Fi25c_boy_content2");
                    break;
                case 8:
                    GameDataManager.Instance.ifGetWarningMsg[11] = true;
                    whyDieText.text = Localization.instance.GetChinese("pausepop_danger_8");
                    break;
                case 9:
                case 17:
                case 18:
                    // Types 9, 17 and 18 share this text; flag 9 is set only if ifStopOnce holds.
                    if (ExamPlayer.instance.ifStopOnce) GameDataManager.Instance.ifGetWarningMsg[9] = true;
                    whyDieText.text = Localization.instance.GetChinese("pausepop_danger_9");
                    break;
                case 6:
                    GameDataManager.Instance.ifGetWarningMsg[14] = true;
                    whyDieText.text = Localization.instance.GetChinese("pausepop_danger_9");
                    break;
                case 20:
                    GameDataManager.Instance.ifGetWarningMsg[18] = true;
                    whyDieText.text = Localization.instance.GetChinese("pausepop_danger_9");
                    break;
                case 24:
                    GameDataManager.Instance.ifGetWarningMsg[20] = true;
                    whyDieText.text = Localization.instance.GetChinese("pausepop_danger_9");
                    break;
                case 25:
                    whyDieText.text = Localization.instance.GetChinese("pausepop_danger_25");
                    break;
                case 19:
                    GameDataManager.Instance.ifGetWarningMsg[24] = true;
                    whyDieText.text = Localization.instance.GetChinese("pausepop_exploded");
                    break;
                case 21:
                    GameDataManager.Instance.ifGetWarningMsg[19] = true;
                    whyDieText.text = Localization.instance.GetChinese("pausepop_computerLinked") ;
                    break;
                case 26:
                    whyDieText.text = Localization.instance.GetChinese("pausepop_wind") ;
                    break;
                case 27:
                    whyDieText.text = Localization.instance.GetChinese("pause_danger_27");
                    break;
                case 28:
                    whyDieText.text = Localization.instance.GetChinese("pause_danger_28");
                    break;
                case 29:
                    GameDataManager.Instance.ifGetWarningMsg[27] = true;
                    GameDataManager.Instance.ifGetWarningMsg[25] = true;
                    whyDieText.text = Localization.instance.GetChinese("pause_danger_29");
                    break;
                case 30:
                    GameDataManager.Instance.ifGetWarningMsg[25] = true;
                    whyDieText.text = Localization.instance.GetChinese("pause_danger_29");
                    break;
                case 31:
                    GameDataManager.Instance.ifGetWarningMsg[28] = true;
                    whyDieText.text = Localization.instance.GetChinese("pause_danger_31");
                    break;
                case 32:
                    GameDataManager.Instance.ifGetWarningMsg[29] = true;
                    whyDieText.text = Localization.instance.GetChinese("pause_danger_32");
                    break;
            }
           
        }
        else
        {
            // With no accident recorded, the reason text is moved to y 98 on its parent.
            whyDieText.transform.localPosition = new Vector3(0, 98f, 0);
        }
    }
    /// <summary>
    /// 类型0/ 饥饿 1/ 第一种 2/第二种 3/ 3/5/第三种 4/ 第四种 5/第五种
    /// </summary>
    /// <param name="type"></param>
    public void ClickWhatTypeDanger(int type)
    {
        // Reloads the current scene's loading icon into iconSprite.
        iconSprite.sprite = Resources.Load("loadingIconSprites/loadingIcon_" + GameDataManager.Instance.currentScene, typeof(Sprite)) as Sprite;

       
    }

    public void ResumeExit()
    {
        UIManager.instance.CloseLastTransformPop(false);
    }

    /// <summary>
    /// 回到主菜单
    /// </summary>
    public void BackToMenu()
    {
        // A waitingTime under 2 triggers the long-waiting achievement check before leaving.
        if (GameDataManager.Instance.waitingTime < 2)
        {
            AchievementManager.instance.CheckLongWaiting();
        }

        MusicFadeOut.instance.BackDesk();
    }

    /// <summary>
    /// 重置这个关卡
    /// </summary>
    public void ReloadGame()
    {
        // Same achievement check as in BackToMenu, done before the scene reloads.
        if (GameDataManager.Instance.waitingTime < 2)
        {
            AchievementManager.instance.CheckLongWaiting();
        }
        
        MusicFadeOut.instance.ReloadScene();
    }

    bool CheckPjSaveStatus()
    {
        // Saving is blocked only when peopleDead is empty and at least 6 warning flags are true; 0
        // dead with 6 flags gives false, while 1 dead allows saving whatever the flags.
        if ( GameDataManager.Instance.peopleDead.Count==0&&GameDataManager.Instance.ifGetWarningMsg.Count(it => it==true)>=6) {
            return false;
        } 
        return true;
    }


    public void SaveGame()
    {
        if (!CheckPjSaveStatus())
        {
            // A blocked save returns with no message, and saving stays false.
            return;
        }
        saving = true;
        // Update reads ifQuit to choose the success path, so a plain save must clear it.
        ifQuit = false;
        GameDataManager.Instance.Backup("save");     //存进度
    }
    void SaveGameSuccess()
    {

        AchievementManager.instance.CheckSaveQuitAchievement();
        GameDataManager.Instance.isQuit = true;

        UIManager.GetInstance().OpenPop("pops/buttonPop", false);
        SavePop.instance.ShowPop("pause_save_success", "", 3);
    }

    public void SaveGameAndQuit()        //保存并回到主菜单
    {
        if (GameDataManager.Instance.waitingTime < 2)
        {
            AchievementManager.instance.CheckLongWaiting();
        }

        if (!CheckPjSaveStatus())
        {
            //不能保存
            MusicFadeOut.instance.BackToMenuScene(SceneMap.instance.menuScene);
            return;
        }
        saving = true;
        // With ifQuit true, a success goes through QuitSuccess and a timeout through
        // RealQuitSuccess.
        ifQuit = true;
        GameDataManager.Instance.Backup("save");
    }

    IEnumerator QuitSuccess()
    {
        UIManager.GetInstance().OpenPop("pops/buttonPop", false);
        SavePop.instance.ShowPop("pause_save_success", "", 3);
        // The success pop shows for 0.5 seconds before RealQuitSuccess waits 2.5 more, so the menu
        // loads about 3 seconds after success.
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(RealQuitSuccess());
    }
    IEnumerator RealQuitSuccess()
    {
        
        // Used directly after a failed quit-save, it leaves for the menu 2.5 seconds after the
        // failure pop.
        yield return new WaitForSeconds(2.5f);
        
        MusicFadeOut.instance.BackToMenuScene(SceneMap.instance.menuScene);
    }

    public void WillDieCantSave()
    {
        SavePop.instance.ShowPop("pause_cantsave", "", 2);
    }
    
    public void AutoSaveGame(float waitTime)
    {
        Debug.Log("AutosaveGame");
        return;
    }
    /// <summary>
    /// Cancels a pending auto save: StartAutoSaveGameNow checks ifAutoSave again after its wait.
    /// </summary>
    public void CancleAutoSave()
    {
        ifAutoSave = false;
    }
    IEnumerator StartAutoSaveGame(float time)
    {
        yield return new WaitForSeconds(time);
        StartCoroutine(StartAutoSaveGameNow());

    }
    IEnumerator StartAutoSaveGameNow()
    {
        if (!JiuHuManager.instance.haveActiveJiuHu)
        {
            ifAutoSave = true;
            ifQuit = false;
            yield return new WaitForSeconds(5f);
            if (ifAutoSave)
            {
                GameDataManager.Instance.Backup("autosave");     //存进度
                saving = true;
            }
        }
        
    }


    void AutoSaveGameSuccess()                
    {
        UIManager.GetInstance().OpenPop("pops/buttonPop", false);
        SavePop.instance.ShowPop("common_autosave", "", 2);
    }

    void CheckIfSaveSuccess()
    {
        if (saving)
        {
            //没存成功
            SavePop.instance.ShowPop("common_fail", "", 2);
        }
        else
        {
            //存成功啦
            SavePop.instance.ShowPop("common_done", "", 2);
        }
    }
}
