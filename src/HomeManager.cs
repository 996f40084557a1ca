/*
 * Runs the home screen. Awake publishes the singleton and initializes DataManager and an object
 * cache. Start fills in version text, shows or hides platform-dependent panels and waits for the
 * talk board before starting the tip bubble. Update rotates a set of images and pulses a set of
 * outlines. Many branches use DataManager.GetAndroidIosVersion() with 26 as the cut-off between
 * the two panel sets. Button handlers open and close named boards through the ActivityTopManager
 * on the same GameObject, and the play buttons show an interstitial ad whose second callback loads
 * the next scene. RequestUpdateInfo posts client details to the admin API and passes a well-formed
 * reply to WriteMyAdsType, which stores the parsed fields through DataManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using I2.Loc;

public partial class HomeManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it refers to whichever HomeManager ran Awake last.
    /// </summary>
    public static HomeManager instance;
    /// <summary>
    /// Stays false until the first Update, which uses it to run one-time setup of the outline pulse
    /// and English().
    /// </summary>
    private bool startGame = false;
    public Image[] images;
    private int imageStart;
    private int imageEnd;
    /// <summary>
    /// The time of the next image swap. It starts at 0, so the first Update swaps at once.
    /// </summary>
    private float imageTime;
    public Outline[] outlines;
    /// <summary>
    /// Deadline for the current outline phase; each phase lasts a random 1 to 3 seconds.
    /// </summary>
    private float outTime;
    /// <summary>
    /// True while outlines shrink each frame, false while they grow in once-a-second steps.
    /// </summary>
    private bool outUp;
    /// <summary>
    /// Whole-second mark after which the next growth step may run.
    /// </summary>
    private int outNum;
    public GameObject mengban;
    public LangTextCls[] langTexts;
    public GameObject englishTitle;
    public GameObject chineseTitle;
    public GameObject danJt;
    public GameObject danFt;
    public GameObject homeTipObj;
    private AudioSource audioSource;
    public AudioClip comeJiemianClip;
    public AudioClip comBtnClickClip;
    public AudioClip comCancelClip;
    // 管理更新界面
    public GameObject newVersionObj;
    public GameObject[] androidNeedHide;
    public GameObject androidTip;
    public Text versionText;
    //--------------------------------//
    public GameObject goodgameVersionObj;
    public Text goodgameText;
    public GameObject goodgameSendBtn;
    // 管理游戏界面
    public GameObject gameGameItisObj;
    private AppCheck.Status hykbStatus;
    //--------------------------------//
    public GameObject faqTipText;
    public GameObject tryPlayGameBtn;
    // 管理最低可用版本
    public int mustUpdateVersion = 1;
    public GameObject peopleModeObj;
    public GameObject zanBtnObj;
    public GameObject nowifiObj;
    public GameObject yearOldTip;
    public GameObject shilingTip;
    public GameObject autoBackupObj;

    void Awake()
    {
        instance = this;

        // 启动缓存
        for (int i = 0; i < 6; i++)
        {
            // Cache slots 10 through 15 are reset; an empty slot is skipped.
            Transform t = PojiObjCache.instance.GetPojiObj(i + 10);
            if (t != null)
            {
                t.GetComponent<PojiObj>().NormalInit();
            }
        }

        // DataManager.name is set before DataManager.Init, so Init runs with the name already in
        // place.
        DataManager.name = "main";
        DataManager.Init();
        // 初始化2021.03.03
        if (DataManager.GetAndroidIosVersion() < 26)
        {
            PojiObjCache.instance.Init();
        }
    }

    // 检查android 31. 1
    private void CheckAndroidTipShow()
    {
        // Runs only in the home scene on a mobile platform.
        if (
            SceneManager.GetActiveScene().name == "home" &&
            Application.isMobilePlatform
        )
        {
            // The conditions are tried in order, and the auto-backup board is closed by the first
            // that holds: panel flag 0, backup flag 0, or version above 25 while
            // isClickIOS10Button is 0.
            if (DataManager.readyData.showAutoBackupPanel == 0)
            {
                DataManager.CloseShowAutoBackupBoard();
            }
            else if (DataManager.readyData.showAutoBackup == 0)
            {
                DataManager.CloseShowAutoBackupBoard();
            }
            else if (DataManager.GetAndroidIosVersion() > 25 && DataManager.readyData.isClickIOS10Button == 0)
            {
                DataManager.CloseShowAutoBackupBoard();
            }
        }
    }

    public void TryPlayGame()
    {
        // 用来顶替基础代码使用的
    }

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<ActivityTopManager>().ReflashHegemonyInfo();
        // 显示android提示
        CheckAndroidTipShow();
        // 显示验证码按钮提示
        CheckAutoBackupTipShow();
        DataManager.CheckGoodGame();

        // 显示说话提示框
        StartCoroutine(StartHomeTalk());
        // The text joins the first localized string, the app version, "-", readyData.code, a CRLF
        // and the second localized string.
        gameGameItisObj.GetComponent<Text>().text = LangManager.GetNowLangText("is_a_safe_game_1") + Application.version + "-" + DataManager.readyData.code + "\r\n" + LangManager.GetNowLangText("is_a_safe_game_2");
        if (DataManager.readyData.tryPlayGame == 0)
        {
            gameObject.GetComponent<ActivityTopManager>().ShowTryPlayGame();
        }
        // This block and the next cover complementary ranges: below 26 hides the people-mode and
        // zan buttons and shows yearOldTip, and above 25 hides every androidNeedHide object.
        if (DataManager.GetAndroidIosVersion() < 26)
        {
            peopleModeObj.SetActive(false);
            zanBtnObj.SetActive(false);
            // 显示year old貌似不适合这里
            yearOldTip.SetActive(true);
        }
        if (DataManager.GetAndroidIosVersion() > 25)
        {
            for (int i = 0; i < androidNeedHide.Length; i++)
            {
                androidNeedHide[i].SetActive(false);
            }
        }
        versionText.text = Application.version + "-" + DataManager.readyData.code + " " + LangManager.GetNowLangText("ios_text_48");
        Debug.Log("_NowScene _Start _ hasMajiangWrap = " + DataManager.readyData.hasMajiangWrap + " _ hasGunn = " + DataManager.readyData.hasGunn + " _ hasPoker = " + DataManager.readyData.hasPoker + " _ hasGambled = " + DataManager.readyData.hasGambled + " _ Score = " + DataManager.readyData.Score + " os = "+ DataManager.GetAndroidIosVersion());
        CancelAccountOpt.instance.CheckCancelAccountOpt();
    }

    // 检查autoBackupObj显示 2021.02.18
    private void CheckAutoBackupTipShow()
    {
        if (
            SceneManager.GetActiveScene().name == "home" &&
            Application.isMobilePlatform
        )
        {
            // The auto-backup tip appears only when showAutoBackupPanel is exactly 1, and only in
            // the home scene on mobile.
            if (DataManager.readyData.showAutoBackupPanel == 1)
            {
                autoBackupObj.SetActive(true);
            }
        }
    }

    IEnumerator CheckGoodGamePanduan()
    {
        // Polls once per second until DataManager.isFirstOpen reaches 10, and only then checks the
        // network.
        while (DataManager.isFirstOpen < 10)
        {
            yield return new WaitForSeconds(1);
        }
        if (IsNetworkReachability())
        {
            DataManager.CheckGoodGame();
        }
        else
        {
            gameObject.GetComponent<ActivityTopManager>().CallTip(LangManager.GetNowLangText("ios_text_73"), LangManager.GetNowLangText("is_a_good_game_fail_tip"));
        }
    }

    private bool IsNetworkReachability()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    public void CheckGameUpdate()
    {
    }

    /// <summary>
    /// Returns true only when msg is non-empty and its first '|'-separated field equals
    /// readyData.code, e.g. "abc|x" with code "abc". With isMust set, the result is written to
    /// isMustGoodGame even when false.
    /// </summary>
    private bool CheckGoodGameValue(string msg, bool isMust)
    {
        bool isShow = false;
        if (msg != "")
        {
            string[] fields = msg.Split('|');
            if (fields[0] == DataManager.readyData.code)
            {
                isShow = true;
            }
        }
        if(isMust)
        {
            DataManager.readyData.isMustGoodGame = isShow;
        }
        return isShow;
    }

    /// <summary>
    /// Outside the home scene this resets the rating and update-panel flags and rebuilds them from
    /// the arrays. It returns "" in every case.
    /// </summary>
    private string GetGoodGameNewVersion()
    {
        if (SceneManager.GetActiveScene().name != "home")
        {
            DataManager.readyData.haoping = 0;
            DataManager.readyData.hideVersionUpdatePanel = 0;
            DataManager.hasHideVersionUpdatePanel = false;
            DataManager.readyData.hideVersionUpdatePanelDis = "";
            for (int i = 0; i < DataManager.readyData.haopingArr.Length; i++)
            {
                if(DataManager.readyData.haopingArr[i] == 1)
                {
                    DataManager.readyData.haoping = 1;
                }
            }
            // 测试增加群的勾子
            DataManager.readyData.haoping = 1;
            if (DataManager.GetAndroidIosVersion() > 25)
            {
                for (int i = 0; i < DataManager.readyData.haopingArr2.Length; i++)
                {
                    if (DataManager.readyData.haopingArr2[i] == 1)
                    {
                        DataManager.readyData.hideVersionUpdatePanel = 1;
                    }
                }
                if (DataManager.readyData.hideVersionUpdatePanel == 1)
                {
                    DataManager.hasHideVersionUpdatePanel = true;
                    for (int i = 0; i < DataManager.readyData.hideVersionUpdatePanelDisArr.Length; i++)
                    {
                        // Entries are joined with CRLF between them, e.g. ["a", "b"] gives
                        // "a\r\nb". The string was reset to "" above, so the first entry gets no
                        // leading break.
                        if (DataManager.readyData.hideVersionUpdatePanelDis != "")
                        {
                            DataManager.readyData.hideVersionUpdatePanelDis += "\r\n";
                        }
                        DataManager.readyData.hideVersionUpdatePanelDis += DataManager.readyData.hideVersionUpdatePanelDisArr[i];
                    }
                }
            }
        }
        return "";
    }

    IEnumerator RequestUpdateInfo()
    {
        WWWForm form = new WWWForm();

        // 发送玩家昵称
        string userName = "您的昵称(not authorized)";
        if (
            UnityEngine.Social.localUser.authenticated == true &&
            UnityEngine.Social.localUser.userName != ""
        )
        {
            userName = UnityEngine.Social.localUser.userName;
        }
        form.AddField("username", userName);
        form.AddField("type", "isupdate");
        form.AddField("rand", DataManager.ClientRand());
        form.AddField("key", DataManager.ClientKey());
        form.AddField("uuid", DataManager.readyData.userId);
        form.AddField("version", Application.version + "-" + DataManager.readyData.code);
        form.AddField("versionu", DataManager.readyData.code);
        form.AddField("versiono", Application.version);
        form.AddField("language", DataManager.readyData.showLangType);
        form.AddField("wcode", DataManager.readyData.gradeCode);
        form.AddField("updateId", DataManager.readyData.Id);
        form.AddField("packageName", DataManager.readyData.packageName);
        // 2020.12.26
        if (DataManager.GetAndroidIosVersion() < 23)
        {
            form.AddField("isAndroid", 1);
        }
        else if (DataManager.GetAndroidIosVersion() < 26)
        {
            form.AddField("isAndroid", 2);
        }
        else if (DataManager.GetAndroidIosVersion() < 27)
        {
            form.AddField("isAndroid", 3);
        }
        else
        {
            form.AddField("isAndroid", 4);
        }
        // channel
        form.AddField("channel", DataManager.readyData.channelId);

        WWW w = new WWW(DataManager.AdminApiUrl + "download/isupdatezh", form);
        yield return w;
        // A transport error, an empty reply, a "0" reply or a first field other than "OK" all end
        // in OpenOtherBoard(2).
        if (w.error != null)
        {
            Debug.Log(w.error);
            OpenOtherBoard(2);
        }
        else
        {
            Debug.Log(w.text);
            if (w.text != "" && w.text != "0")
            {
                // Both '|' and '#' count as separators, so field positions are counted across
                // both. WriteMyAdsType reads indices up to 28, so the reply must yield at least 29
                // fields.
                string[] fields = w.text.Split(new char[2] { '|', '#' });
                if (fields[0] == "OK")
                {
                    WriteMyAdsType(fields);
                }
                else
                {
                    OpenOtherBoard(2);
                }
            }
            else
            {
                OpenOtherBoard(2);
            }
        }
    }

    /// <summary>
    /// Maps reply fields to HomeAdInfo by fixed position. Indices 3, 4, 6, 22, 27 and 28 go through
    /// int.Parse, which throws on non-numeric text, and in that case nothing is written.
    /// </summary>
    private void WriteMyAdsType(string[] fields)
    {
        // 加载Not1
        HomeAdInfo adInfo = new HomeAdInfo();
        adInfo.status = fields[1];
        adInfo.jieping = fields[2];
        adInfo.daltime = int.Parse(fields[3]);
        adInfo.adsId = int.Parse(fields[4]);
        adInfo.nextScene = fields[5];
        adInfo.scenetype = int.Parse(fields[6]);
        adInfo.gameStart = fields[7];
        adInfo.areaList = fields[8];
        adInfo.ads_type = fields[9];
        adInfo.ads_open_area = fields[10];
        adInfo.ads_jump_url = fields[11];
        adInfo.ads_jump_method = fields[12];
        adInfo.ads_jump_position = fields[13];
        adInfo.ads_regions = fields[14];
        adInfo.traffic_group_type = fields[15];
        adInfo.traffic_group = fields[16];
        adInfo.adsList = fields[17];
        adInfo.newVersion = fields[18];
        adInfo.newVersionApp = fields[19];
        adInfo.newVersionApk = fields[20];
        adInfo.versionEndTime = fields[21];
        // 新增敏感内容替换索引
        adInfo.minganAdsId = int.Parse(fields[22]);
        adInfo.stopVersion = fields[23];
        // 医疗危险类
        adInfo.ads_medical = fields[24];
        // 2021.08.06 匹配Not1参数
        adInfo.areaNotSupport = fields[25];
        adInfo.ads_is_sleep = fields[26];
        adInfo.ads_min_sleep = int.Parse(fields[27]);
        adInfo.ads_max_sleep = int.Parse(fields[28]);
        DataManager.WriteMyAdsToTxt(adInfo, 5);
    }

    IEnumerator StartHomeTalk()
    {
        // Checks once per second until the ActivityTopManager reports the talk board as shown.
        while (gameObject.GetComponent<ActivityTopManager>().isTalkBoardShow == false)
        {
            yield return new WaitForSeconds(1f);
        }
        homeTipObj.GetComponent<HomeTalkTip>().StartTalk();
    }


    // Update is called once per frame
    void Update()
    {
        // One-time setup on the first frame: starts a shrink phase with a random deadline and
        // calls English().
        if (startGame == false)
        {
            startGame = true;

            outTime = Time.time + UnityEngine.Random.Range(1f, 3f);
            outUp = true;
            English();
        }
        // Image
        if (Time.time > imageTime)
        {
            // Images rotate every 3 seconds.
            imageTime = Time.time + 3;
            // 随机取出一个最新的
            int roll = UnityEngine.Random.Range(1, 5);
            ChoseTheLastImage(((roll) % 3));
        }
        // Outline
        if (outUp == true)
        {
            // Shrinking steps by 0.4 on both axes every frame, so its total depends on frame rate.
            for (int i = 0; i < outlines.Length; i++)
            {
                outlines[i].effectDistance = new Vector2(outlines[i].effectDistance.x - 0.4f, outlines[i].effectDistance.y - 0.4f);
            }
            if (Time.time > outTime)
            {
                outUp = false;
                outTime = Time.time + UnityEngine.Random.Range(1f, 3f);
            }
        }
        else
        {
            if (Time.time > outNum)
            {
                for (int i = 0; i < outlines.Length; i++)
                {
                    // Growth adds 0.05 per axis at most once per second.
                    outlines[i].effectDistance = new Vector2(outlines[i].effectDistance.x + 0.05f, outlines[i].effectDistance.y + 0.05f);
                }
                // Convert.ToInt16 rounds to the nearest integer, e.g. Time.time 12.3 gives 13.3
                // and then 13.
                outNum = Convert.ToInt16(Time.time + 1f);
            }
            if (Time.time > outTime)
            {
                outUp = true;
                outTime = Time.time + UnityEngine.Random.Range(1f, 3f);
            }
        }
    }

    private void ChoseTheLastImage(int ord)
    {
        // All images are hidden first so exactly the chosen index stays visible.
        for (int i = 0; i < images.Length; i++)
        {
            images[i].gameObject.SetActive(false);
        }
        images[ord].gameObject.SetActive(true);
    }

    public void OpenRankingBoard()
    {
        DataManager.LogToService("LOG_TAP_TO_LIST");
        tryPlayGameBtn.SetActive(false);
        faqTipText.SetActive(false);
        gameObject.GetComponent<ActivityTopManager>().OpenBoard("Ranking");
    }

    public void OpenWebDownload()
    {
        Application.OpenURL("https://www.game-downloads.example/download");
    }

    public void OpenAppStore()
    {
    }

    public void OpenAccountBorad()
    {
        tryPlayGameBtn.SetActive(false);
        faqTipText.SetActive(false);
        gameObject.GetComponent<ActivityTopManager>().OpenBoard("Account");
    }

    /// <summary>
    /// Does nothing unless CheckPlayerLogin returns true. The first callback logs the ad show, and
    /// the second loads choseGame_4.
    /// </summary>
    public void GoToStartGame()
    {
        DataManager.LogToService("LOG_TAP_TO_PLAY");
        if (gameObject.GetComponent<ActivityTopManager>().CheckPlayerLogin() == true)
        {
            tryPlayGameBtn.SetActive(false);
            DataManager.ShowInterstitialAd(
                DataManager.LoadInterstitialAdUrl,
                () => {
                    DataManager.LogToService("LOG_HOME_ADS_PLAY_SHOW", DataManager.GetAdsIds(DataManager.LoadInterstitialAdUrl), DataManager.userInfo);
                },
                () => {
                    SceneManager.LoadScene("choseGame_4");
                });
        }
    }

    public void OpenBujiu()
    {
        // Same login gate and ad flow as GoToStartGame, but it logs a different event and loads
        // GambleHistory.
        if (gameObject.GetComponent<ActivityTopManager>().CheckPlayerLogin() == true)
        {
            DataManager.ShowInterstitialAd(
                DataManager.LoadInterstitialAdUrl,
                () => {
                    DataManager.LogToService("LOG_HOME_ADS_PUBU_SHOW", DataManager.GetAdsIds(DataManager.LoadInterstitialAdUrl), DataManager.userInfo);
                },
                () => {
                    SceneManager.LoadScene("GambleHistory");
                });
        }
    }

    public void OpenSetting()
    {
        gameObject.GetComponent<ActivityTopManager>().OpenBoard("SettingBoard");
        PlayJiemianSound();
    }

    public void OpenAndroidTip()
    {
        gameObject.GetComponent<ActivityTopManager>().OpenBoard("AndroidTipBoard");
        PlayJiemianSound();
        DataManager.LogToService("LOG_AUTO_BACKUP_TIP", "open android tip board");
    }

    public void CloseSetting()
    {
        gameObject.GetComponent<ActivityTopManager>().CloseBoard("SettingBoard");
        PlayJiemianSound();
    }

    public void ResetLanguageText()
    {
        // Language data is reloaded before any text refresh, so each view below reads the new
        // language.
        SwitchLanguages.LoadData();
        SwitchLanguages.instance.LoadLang();
        // Restarts the outline pulse in its shrink phase.
        outTime = Time.time + UnityEngine.Random.Range(1f, 3f);
        outUp = true;
        Home.instance.InitMyOneHundredHomeText();
        Home.instance.InitMyNineHomeText();
        RankingManager.instance.OnNowLangeSwitchEnd();
        versionText.text = Application.version + "-" + DataManager.readyData.code + " " + LangManager.GetNowLangText("ios_text_48");
        newVersionObj.GetComponent<NewVersionManager>().ResetLanguageText();
        // The main tip is refreshed only while its canvas group is active.
        if (CanvasGroupCache.instance.GetCanvasGroupActive("mainTip"))
        {
            CanvasGroupCache.instance.GetCanvasGroupGameObj("mainTip").GetComponent<MainTip>().ResetLanguageText();
        }
        // 验证码按钮多语言
        if (Application.isMobilePlatform)
        {
            // These paths must match the hierarchy under this transform. transform.Find returns
            // null for a missing path, and the GetComponent call that follows would then throw.
            if (DataManager.GetAndroidIosVersion() < 26)
            {
                transform.Find("autoBackup/Canvas/Image/Image (2)/Image (1)/Text (3)").GetComponent<Text>().text = LangManager.GetNowLangText("android_text_56");
                transform.Find("autoBackup/Canvas/Image/Image (2)/Image (1)/Text (4)").GetComponent<Text>().text = LangManager.GetNowLangText("android_text_57");
                transform.Find("autoBackup/Canvas/Image/Image (2)/Image (1)/Text (5)").GetComponent<Text>().text = LangManager.GetNowLangText("android_text_58");
            }
            else
            {
                transform.Find("autoBackup/Canvas/Image/Image (2)/Image (1)/Text (3)").GetComponent<Text>().text = LangManager.GetNowLangText("ios_text_59");
                transform.Find("autoBackup/Canvas/Image/Image (2)/Image (1)/Text (4)").GetComponent<Text>().text = LangManager.GetNowLangText("ios_text_60");
                transform.Find("autoBackup/Canvas/Image/Image (2)/Image (1)/Text (5)").GetComponent<Text>().text = LangManager.GetNowLangText("ios_text_61");
            }
        }
        Debug.Log("Text Name = " + transform.Find("Canvas/questionBoard/Canvas/miaoshu (1)").GetComponent<Text>().name);
        Debug.Log("Text Name = " + transform.Find("Canvas/questionBoard/Canvas/miaoshu (2)").GetComponent<Text>().name);
        transform.Find("Canvas/questionBoard/Canvas/miaoshu (1)").GetComponent<Text>().text = LangManager.GetNowLangText("will_add_is_not_chinese");
        transform.Find("Canvas/questionBoard/Canvas/miaoshu (2)").GetComponent<Text>().text = LangManager.GetNowLangText("will_add_is_need_qq");
        DataManager.LogToService("LOG_SWITCH_LANGUAGE", DataManager.readyData.showLangType);
    }

    public void PlayJiemianSound()
    {
        // The AudioSource is fetched again on each call, and sound plays only when soundOpen is 1.
        audioSource = GetComponent<AudioSource>();
        if (DataManager.readyData.soundOpen == 1)
        {
            audioSource.PlayOneShot(comeJiemianClip, 1F);
        }
    }

    public void PlayBtnClickSound()
    {
        audioSource = GetComponent<AudioSource>();
        if (DataManager.readyData.soundOpen == 1)
        {
            audioSource.PlayOneShot(comBtnClickClip, 1F);
        }
    }

    public void PlayCancelSound()
    {
        audioSource = GetComponent<AudioSource>();
        if (DataManager.readyData.soundOpen == 1)
        {
            audioSource.PlayOneShot(comCancelClip, 1F);
        }
    }

    public void CloseAndroidTip()
    {
        gameObject.GetComponent<ActivityTopManager>().CloseBoard("AndroidTipBoard");
        // Android统计
        DataManager.LogToService("LOG_CLOSE_AUTO_BACKUP_TIP", "close android tip board");
        // The success board appears once: after showing it, showAutoBackupAlert is cleared to 0,
        // and it needs version below 26 with both flags at 1.
        if (DataManager.readyData.showAutoBackup == 1)
        {
            if (
                DataManager.GetAndroidIosVersion() < 26 &&
                DataManager.readyData.showAutoBackupAlert == 1
            )
            {
                gameObject.GetComponent<ActivityTopManager>().OpenSuccessBoard(
                    LangManager.GetNowLangText("ios_text_51"),
                    LangManager.GetNowLangText("ios_text_52")
                );
                DataManager.readyData.showAutoBackupAlert = 0;
            }
        }
    }
    // 打开
    public void OpenPeopleModeBoard()
    {
        // With MyPeopleMode 0 a success board is shown; otherwise the tap is only logged.
        if (DataManager.readyData.MyPeopleMode == 0)
        {
            gameObject.GetComponent<ActivityTopManager>().OpenSuccessBoard(LangManager.GetNowLangText("text_23"), LangManager.GetNowLangText("text_24"));
        }
        else
        {
            DataManager.LogToService("LOG_TAP_TO_PEOPLE_MODE");
        }
    }

    public void OpenShilingTip()
    {
        // The do/while(false) runs its body exactly once.
        do
        {
            PlayJiemianSound();
            gameObject.GetComponent<ActivityTopManager>().OpenBoard("ShilingChangeKingSlaveTip");
        } while (false);
    }

    public void CloseShilingTip()
    {
        do
        {
            PlayCancelSound();
            gameObject.GetComponent<ActivityTopManager>().CloseBoard("ShilingChangeKingSlaveTip");
        } while (false);
    }
}
