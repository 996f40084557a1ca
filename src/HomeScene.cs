/*
 * Builds the home menu's object tree in code. Build makes the root canvas and its managers, then
 * the gold, the level map, the menu, each panel and board, and wires every button's click to its
 * handler. The static canvas, select, loginBoard and androidTip fields are shared by every builder
 * method in the partial files. Build must therefore set canvas and select before any panel helper
 * runs, and AccountBoards and CodeBoards must run before BuildHomeManager and before any click
 * that reads loginBoard or androidTip. Objects come from GameScenes.Make by name and parent, and
 * Placeholder.Fill is called on a component only after its named fields are set.
 */
using System;
using Events.Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the home menu (scene 2) as its scene file would: the gold, the island map with each
/// level's button, the menu buttons and the panels they open, each button wired to its handler,
/// and the home's manager with its boards, leaves and talk bubble.
/// </summary>
public static partial class HomeScene
{
    /// <summary>
    /// The root canvas; Panel, Page, SettingsPanel and the other helpers put their objects under
    /// it, so Build sets it first.
    /// </summary>
    private static Transform canvas;

    /// <summary>
    /// The SelectManager the panels report to; Panel and SettingsPanel wire their close buttons to
    /// select.CloseIndex, so it must be set before either runs.
    /// </summary>
    private static SelectManager select;

    /// <summary>
    /// Set by AccountBoards; OpenAccountBoard and BuildHomeManager read it, so both depend on
    /// AccountBoards having run.
    /// </summary>
    private static AccountLoginManager loginBoard;

    /// <summary>
    /// Set by CodeBoards, which runs after the menu is built; the exit button reads it only when
    /// clicked.
    /// </summary>
    private static AndroidTipManager androidTip;

    /// <summary>
    /// The order of steps matters. canvas and select come first and the panels next. AccountBoards
    /// and CodeBoards run before BuildHomeManager, which looks up loginBoard, the settings and
    /// ranking panels and menu/accountBtn. The Fill calls come last, once each component's own
    /// fields are set.
    /// </summary>
    public static void Build()
    {
        canvas = GameScenes.Make<RectTransform>("Canvas", null);
        IndexLoginOld login = canvas.gameObject.AddComponent<IndexLoginOld>();
        select = canvas.gameObject.AddComponent<SelectManager>();
        ToGameManager toGame = canvas.gameObject.AddComponent<ToGameManager>();
        UIMgr uiMgr = canvas.gameObject.AddComponent<UIMgr>();
        uiMgr.shoujihaomaluruCanvas = GameScenes.Make<RectTransform>("shoujihaomaluruCanvas", canvas, false).gameObject;
        uiMgr.shopThingText = GameScenes.Make<Text>("shopThingText", canvas, false);
        // The detail panel sits inside its own hidden box, so it stays unseen until the box is
        // shown too.
        uiMgr.tikuItemDetailPanel = GameScenes.Make<TikuItemDetailPanel>("tikuItemDetailPanel", GameScenes.Make<RectTransform>("tikuItemDetailBox", canvas, false));
        GlobalVariables globals = canvas.gameObject.AddComponent<GlobalVariables>();
        // Fill's result is stored as myRole, and its newRoleObj is hidden at once, so the new role
        // board starts closed.
        globals.myRole = Placeholder.Fill(canvas.gameObject.AddComponent<RoleController>());
        globals.myRole.newRoleObj.SetActive(false);
        Placeholder.Fill(canvas.gameObject.AddComponent<ScreenshotShareHelper>()).selectPathObj.SetActive(false);
        FcmTipManager fcm = canvas.gameObject.AddComponent<FcmTipManager>();
        fcm.fcmBack = GameScenes.Make<Image>("fcmBack", GameScenes.Make<RectTransform>("fcmObj", canvas, false));
        // fcmObj is fcmBack's parent, the hidden fcmObj box made just above.
        fcm.fcmObj = fcm.fcmBack.transform.parent.gameObject;
        // The scene camera is its own object, outside the canvas, with an empty stars child.
        GameObject sceneCamera = new GameObject("SceneCamera");
        sceneCamera.AddComponent<Camera>();
        sceneCamera.AddComponent<SceneCamera>();
        new GameObject("stars").transform.SetParent(sceneCamera.transform);

        // The gold text sits in goldImage, and its parent is taken back as goldImageRect.
        Text gold = Text("goldNum", GameScenes.Make<Image>("goldImage", canvas).transform, "");
        select.goldImageRect = gold.transform.parent as RectTransform;
        select.goldNumRect = gold.rectTransform;
        // goldNumRect and goldNumText are set to the same RectTransform.
        select.goldNumText = gold.rectTransform;
        select.mengBanObj = GameScenes.Make<Image>("mengBan", canvas, false).gameObject;

        Transform map = GameScenes.Make<RectTransform>("map", canvas);
        // Twelve level buttons. level = i + 1 is copied inside the loop, so i = 0 gives level1Btn
        // with OpenSceneDetail(1) and i = 11 gives level12Btn with OpenSceneDetail(12). A lambda
        // over i itself would see i's final value, 12, for every button.
        select.sceneItems = new SceneItem[12];
        for (int i = 0; i < select.sceneItems.Length; i++)
        {
            int level = i + 1;
            Button button = Button("level" + level + "Btn", map, () => select.OpenSceneDetail(level));
            // Each item keeps its button's noStar, hasStar, allStar and lock images, a lock sprite
            // and three sprites, onSprite0 to onSprite2.
            select.sceneItems[i] = new SceneItem
            {
                level = level,
                goBtn = button.gameObject,
                noStarObj = GameScenes.Make<Image>("noStar", button.transform).gameObject,
                hasStarObj = GameScenes.Make<Image>("hasStar", button.transform).gameObject,
                allStarObj = GameScenes.Make<Image>("allStar", button.transform).gameObject,
                lockObj = GameScenes.Make<Image>("lock", button.transform).gameObject,
                lockSprite = new Sprite { name = "lockSprite" },
                onSprites = new Sprite[] { new Sprite { name = "onSprite0" }, new Sprite { name = "onSprite1" }, new Sprite { name = "onSprite2" } }
            };
        }

        Transform menu = GameScenes.Make<RectTransform>("menu", canvas);
        // One entry per menu button, in this order, each label starting with its Chinese text. The
        // exit button uses a lambda rather than androidTip.OpenBoard, because androidTip is still
        // null here and a method group on a null instance throws when it is made. The lambda reads
        // the field only on click, after CodeBoards has set it.
        select.langTexts = new LangTextCls[]
        {
            MenuButton(menu, "plantBtn", select.OpenPlantIndex, "种植", "Plants"),
            MenuButton(menu, "trapBtn", select.OpenTrapIndex, "陷阱", "Traps"),
            MenuButton(menu, "catchBtn", select.OpenCatchIndex, "捕捉", "Catches"),
            MenuButton(menu, "toolBtn", select.OpenToolIndex, "工具", "Tools"),
            MenuButton(menu, "foodBtn", select.OpenFoodIndex, "食物", "Food"),
            MenuButton(menu, "tinengBtn", select.OpenTinengIndex, "体能", "Abilities"),
            MenuButton(menu, "taskBtn", select.OpenTaskIndex, "任务", "Tasks"),
            MenuButton(menu, "shopBtn", select.OpenShopIndex, "商店", "Shop"),
            MenuButton(menu, "rechargeBtn", select.OpenRechargeIndex, "充值", "Recharge"),
            MenuButton(menu, "rankingBtn", select.OpenRankingIndex, "排行", "Ranking"),
            MenuButton(menu, "settingsBtn", select.OpenSettingsIndex, "设置", "Settings"),
            MenuButton(menu, "trainBtn", toGame.ToTrainGame, "训练", "Training"),
            MenuButton(menu, "accountBtn", OpenAccountBoard, "账号", "Account"),
            MenuButton(menu, "exitBtn", () => androidTip.OpenBoard(), "退出", "Exit")
        };
        // Find works because MenuButton names each button object as given, under menu; the task
        // count badge and the hidden award image go inside that button.
        Transform taskButton = menu.Find("taskBtn");
        select.taskNumRect = GameScenes.Make<RectTransform>("taskNum", taskButton);
        select.taskNumBoxRect = GameScenes.Make<Image>("taskNumBox", select.taskNumRect).rectTransform;
        select.taskNumText = Text("taskNumText", select.taskNumBoxRect, "").rectTransform;
        canvas.gameObject.AddComponent<TaskControlManager>();
        TaskManager taskManager = canvas.gameObject.AddComponent<TaskManager>();
        taskManager.getAwardImage = GameScenes.Make<Image>("taskAwardImage", taskButton, false).gameObject;
        // The home has no task boards: blank ones without slots.
        Placeholder.Fill(taskManager);
        globals.taskController = taskManager;

        // The numbers given to SlidePanel are LangData ids for each panel's title; list panels get
        // a LangKey cancel label on their close button instead.
        select.plantIndex = ListPanel<IndexPlant>("plantIndex");
        select.trapIndex = SlidePanel<IndexTrap>("trapIndex", 1002);
        select.catchIndex = ListPanel<IndexCatch>("catchIndex");
        // The cast reaches IndexCatch's own tab fields, and each tab's Image is stored as its
        // menuObj.
        IndexCatch catchIndex = (IndexCatch)select.catchIndex;
        catchIndex.menuObj1 = Button("catchTab1", catchIndex.transform, catchIndex.ShowContent1).GetComponent<Image>();
        catchIndex.menuObj2 = Button("catchTab2", catchIndex.transform, catchIndex.ShowContent2).GetComponent<Image>();
        select.toolIndex = SlidePanel<IndexTool>("toolIndex", 1004);
        select.foodIndex = ListPanel<IndexFood>("foodIndex");
        select.tinengIndex = SlidePanel<IndexTineng>("tinengIndex", 1006);
        select.taskIndex = SlidePanel<IndexTask>("taskIndex", 1007);
        select.shopIndex = ShopPanel();
        select.settingsIndex = SettingsPanel();
        // The level detail is a plain Panel with a start button; AttackChose adds the raid choice
        // components onto the same object.
        SceneDetailIndex detail = Panel<SceneDetailIndex>("sceneDetailIndex");
        Button("startBtn", detail.transform, detail.StartLevel);
        detail.animalAttackChose = AttackChose(detail.transform);
        select.sceneDetailIndex = detail;
        RechargeIndex recharge = Panel<RechargeIndex>("rechargeIndex");
        // A single double item, filled before it is stored.
        recharge.doubleItems = new IndexRechargeDoubleItem[] { Placeholder.Fill(GameScenes.Make<IndexRechargeDoubleItem>("doubleItem", recharge.transform)) };
        select.rechargeIndex = recharge;
        // PayBoards takes menu so that, on iOS, it can add the leaderboard button there.
        PayBoards(recharge, menu);
        select.rankingIndex = RankingPanel();
        // AccountBoards sets loginBoard and CodeBoards sets androidTip; both run before
        // BuildHomeManager, which reads loginBoard.
        AccountBoards();
        CodeBoards();
        BuildHomeManager();
        // select is filled only after every field above has been set on it.
        Placeholder.Fill(select);
        // Passing true includes inactive objects; Panel makes each panel inactive, so without it
        // those panels would be skipped.
        foreach (BaseIndex panel in canvas.GetComponentsInChildren<BaseIndex>(true))
        {
            Placeholder.Fill(panel);
        }
    }

    /// <summary>
    /// Each text in the tree is made this way: a Text object named under parent, holding its
    /// starting string.
    /// </summary>
    private static Text Text(string name, Transform parent, string text)
    {
        Text made = GameScenes.Make<Text>(name, parent);
        made.text = text;
        return made;
    }

    /// <summary>
    /// The Image goes on first and the Button joins it on the same object. The Button is returned
    /// so callers can add further listeners, as BuildHomeManager does, or take its Image.
    /// </summary>
    private static Button Button(string name, Transform parent, UnityAction onClick)
    {
        Button button = GameScenes.Make<Image>(name, parent).gameObject.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>A menu button with its label, which follows the home language.</summary>
    private static LangTextCls MenuButton(Transform menu, string name, UnityAction onClick, string chinese, string english)
    {
        // The label is a child named label that shows the Chinese text until the language is
        // applied; the returned entry pairs it with both strings.
        Text label = Text("label", Button(name, menu, onClick).transform, chinese);
        return new LangTextCls { texts = new Text[] { label }, chinessText = chinese, engText = english };
    }

    /// <summary>A closed panel with a close button; Build gives its other fields blank objects.</summary>
    private static T Panel<T>(string name) where T : BaseIndex
    {
        // Made inactive, with select.CloseIndex on its close button, so select must already be
        // set.
        T panel = GameScenes.Make<T>(name, canvas, false);
        Button("closeBtn", panel.transform, select.CloseIndex);
        return panel;
    }

    /// <summary>A handbook panel whose rows are made when it opens; the close label is a LangUtil text.</summary>
    private static T ListPanel<T>(string name) where T : BaseIndex
    {
        T panel = Panel<T>(name);
        // The label goes on the closeBtn that Panel made. langTexts is set by reflection on T, and
        // Type.GetField finds only public fields. Each list panel type must therefore declare a
        // public langTexts field that takes a LangTextCls array, or GetField returns null and
        // SetValue throws.
        Text close = Text("label", panel.transform.Find("closeBtn"), "");
        typeof(T).GetField("langTexts").SetValue(panel, new LangTextCls[] { new LangTextCls { text = close, langKey = LangKey.UI_CANCEL } });
        return panel;
    }

    /// <summary>A panel that slides in, with a CanvasGroup, and a title from LangData.</summary>
    private static T SlidePanel<T>(string name, int title) where T : BaseIndex
    {
        T panel = Panel<T>(name);
        panel.gameObject.AddComponent<CanvasGroup>();
        // The title text's entry carries the LangData id; the same public langTexts rule as in
        // ListPanel holds for T here.
        typeof(T).GetField("langTexts").SetValue(panel, new LangTextCls[] { LangIndex(Text("title", panel.transform, ""), title) });
        return panel;
    }

    private static LangTextCls LangIndex(Text text, int index)
    {
        // An id-based entry: it keeps the text's GameObject and a LangData id, unlike ListPanel's
        // entry, which keeps the Text itself and a LangKey.
        return new LangTextCls { gameObject = text.gameObject, index = index };
    }

    private static IndexShop ShopPanel()
    {
        IndexShop shop = SlidePanel<IndexShop>("shopIndex", 1008);
        shop.grid = GameScenes.Make<RectTransform>("grid", shop.transform);
        // things, prices and name ids line up by index: ShowFireTime costs 100 with name id 1101,
        // KnowWeather 200 with 1102, FireTimeAdd60 300 with 1103. A thing added here needs a price
        // too, or prices[i] is out of range.
        ShopThing[] things = { ShopThing.ShowFireTime, ShopThing.KnowWeather, ShopThing.FireTimeAdd60 };
        int[] prices = { 100, 200, 300 };
        shop.shopItems = new IndexShopItem[things.Length];
        for (int i = 0; i < things.Length; i++)
        {
            // Object names carry the enum name, as in shopItem_ShowFireTime and
            // buyBtn_ShowFireTime.
            IndexShopItem item = GameScenes.Make<IndexShopItem>("shopItem_" + things[i], shop.grid);
            item.shopThing = things[i];
            item.needGoldNum = prices[i];
            item.langTexts = new LangTextCls[] { LangIndex(Text("name", item.transform, ""), 1101 + i) };
            item.buyBtnObj = Button("buyBtn_" + things[i], item.transform, item.BuyTheShopThing).gameObject;
            // The bought mark starts hidden beside the buy button.
            item.hasBuyBtnObj = GameScenes.Make<Image>("hasBuy_" + things[i], item.transform, false).gameObject;
            item.goldNumText = Text("price", item.transform, "");
            shop.shopItems[i] = item;
        }
        return shop;
    }

    /// <summary>
    /// The ranking panel: a tab a map under grid, my row and eight rows of the others under
    /// contentGrid, each opening the closed detail popup.
    /// </summary>
    private static IndexRanking RankingPanel()
    {
        IndexRanking ranking = ListPanel<IndexRanking>("rankingIndex");
        Transform panel = ranking.transform;
        ranking.grid = GameScenes.Make<RectTransform>("grid", panel);
        // Seven tabs, rankTab0 to rankTab6. Unlike the map, the level here starts at 0, and it is
        // copied for the same closure reason.
        for (int i = 0; i < 7; i++)
        {
            int level = i;
            IndexRankingTitle title = Button("rankTab" + level, ranking.grid, () => ranking.LoadMyRanking(level)).gameObject.AddComponent<IndexRankingTitle>();
            title.myLevel = level;
            title.otherImages = new Image[] { GameScenes.Make<Image>("otherImage", title.transform) };
            Placeholder.Fill(title);
        }
        // At this point the grid holds only the tabs, so child 0 is rankTab0, the tab selected at
        // first.
        ranking.selectThis = ranking.grid.GetChild(0).GetComponent<IndexRankingTitle>();
        ranking.waitText = GameScenes.Make<Text>("waitText", panel, false);
        ranking.contentGrid = GameScenes.Make<RectTransform>("contentGrid", panel);
        // My row is made first, then rankRow1 to rankRow8 in order, all in contentGrid.
        ranking.myRankingContent = RankRow("myRankRow", ranking.contentGrid);
        ranking.otherRankingList = new System.Collections.Generic.List<IndexRankingContent>();
        for (int i = 1; i <= 8; i++)
        {
            ranking.otherRankingList.Add(RankRow("rankRow" + i, ranking.contentGrid));
        }
        // Eight sprites, two per medal: i / 2 + 1 picks the medal and the parity picks the
        // language. So i = 0 is jiangbei1_cn, i = 1 is jiangbei1_en and i = 7 is jiangbei4_en.
        ranking.XunzhangIcons = new Sprite[8];
        for (int i = 0; i < ranking.XunzhangIcons.Length; i++)
        {
            ranking.XunzhangIcons[i] = new Sprite { name = "jiangbei" + (i / 2 + 1) + (i % 2 == 0 ? "_cn" : "_en") };
        }

        // The detail starts hidden; its 600 by 400 front holds the four medals.
        IndexRankingDetail detail = GameScenes.Make<IndexRankingDetail>("rankingDetail", panel, false);
        Button("rankDetailCloseBtn", detail.transform, detail.CloseDetail);
        RectTransform front = GameScenes.Make<RectTransform>("frontObj", detail.transform);
        front.sizeDelta = new Vector2(600f, 400f);
        detail.frontObj = front.gameObject;
        detail.cookXunzhang = Medal("cookXunzhang", front);
        detail.plantXunzhang = Medal("plantXunzhang", front);
        detail.huntXunzhang = Medal("huntXunzhang", front);
        detail.catchXunzhang = Medal("catchXunzhang", front);
        Placeholder.Fill(detail);
        ranking.rankingDetail = detail;
        return ranking;
    }

    /// <summary>A ranking row, 600 wide, that opens its detail; its name is a template for the map's name.</summary>
    private static IndexRankingContent RankRow(string name, Transform parent)
    {
        // Each row starts hidden and is its own button, with an Image added as its back.
        IndexRankingContent row = GameScenes.Make<IndexRankingContent>(name, parent, false);
        ((RectTransform)row.transform).sizeDelta = new Vector2(600f, 80f);
        row.backImageBox = row.gameObject.AddComponent<Image>();
        row.gameObject.AddComponent<Button>().onClick.AddListener(row.OpenDetail);
        Placeholder.Fill(row);
        // nameText is written after Fill, as this method makes no nameText of its own.
        row.nameText.text = "（%replace%）";
        return row;
    }

    /// <summary>A medal of the detail, with its five icons, each revealed by its hidden child.</summary>
    private static IndexRankingDetailXunzhang Medal(string name, Transform parent)
    {
        IndexRankingDetailXunzhang medal = GameScenes.Make<IndexRankingDetailXunzhang>(name, parent);
        // Five icon objects, iconObj0 to iconObj4, each holding a hidden icon image.
        medal.iconObjs = new GameObject[5];
        for (int i = 0; i < medal.iconObjs.Length; i++)
        {
            medal.iconObjs[i] = GameScenes.Make<RectTransform>("iconObj" + i, medal.transform).gameObject;
            GameScenes.Make<Image>("icon", medal.iconObjs[i].transform, false);
        }
        return Placeholder.Fill(medal);
    }

    private static IndexSettingsManager SettingsPanel()
    {
        // Made by hand rather than with SlidePanel, though it gets the same CanvasGroup and close
        // button.
        IndexSettingsManager settings = GameScenes.Make<IndexSettingsManager>("settingsIndex", canvas, false);
        settings.gameObject.AddComponent<CanvasGroup>();
        settings.isInHome = true;
        Transform panel = settings.transform;
        Button("closeBtn", panel, select.CloseIndex);
        // ChoseLanguage's numbers match HomeManager.English: 0 is simplified Chinese (danJt), 1
        // traditional (danFt) and 2 English.
        settings.langCnObj = LanguageButton(panel, "langCnBtn", () => settings.ChoseLanguage(0), "简体中文");
        settings.langCnFantiObj = LanguageButton(panel, "langCnFantiBtn", () => settings.ChoseLanguage(1), "繁體中文");
        settings.langEnObj = LanguageButton(panel, "langEnBtn", () => settings.ChoseLanguage(2), "English");
        // Check returns the tick, which starts hidden. Sound passes 0 for on and 1 for off; the
        // fps buttons pass 0, 1 and 2 for fps30Btn, fps45Btn and fps60Btn.
        settings.soundOnObj = Check(panel, "soundOnBtn", () => settings.ChoseSoundSetting(0), "soundOnObj");
        settings.soundOffObj = Check(panel, "soundOffBtn", () => settings.ChoseSoundSetting(1), "soundOffObj");
        settings.fpsObj30 = Check(panel, "fps30Btn", () => settings.ChoseFpsSetting(0), "fpsObj30");
        settings.fpsObj45 = Check(panel, "fps45Btn", () => settings.ChoseFpsSetting(1), "fpsObj45");
        settings.fpsObj60 = Check(panel, "fps60Btn", () => settings.ChoseFpsSetting(2), "fpsObj60");
        settings.autoSaveFinishTaskRightObj = Check(panel, "autoFinishTaskBtn", settings.ChoseAutoFinishTask, "autoSaveFinishTaskRightObj");
        // The tick's parent is the button object, which holds the button's Image; the two labels
        // below are made on these same buttons.
        settings.autoSaveBackFinishTaskImage = settings.autoSaveFinishTaskRightObj.transform.parent.GetComponent<Image>();
        settings.autoSaveOverNightRightObj = Check(panel, "autoOverNightBtn", settings.ChoseAutoOverNight, "autoSaveOverNightRightObj");
        settings.autoSaveBackOverNightImage = settings.autoSaveOverNightRightObj.transform.parent.GetComponent<Image>();
        settings.autoSaveBackFinishTaskText = Text("label", settings.autoSaveBackFinishTaskImage.transform, "");
        settings.autoSaveBackOverNightText = Text("label", settings.autoSaveBackOverNightImage.transform, "");
        Button("yonghuxieyiBtn", panel, settings.OpenYonghuxieyi);
        Button("yinsiBtn", panel, settings.OpenYinsiZhengce);
        // The code button reads BujiuManager.instance only when clicked, since CodeBoards makes
        // the BujiuManager later; the other entries take their texts from LangData ids.
        settings.langTexts = new LangTextCls[]
        {
            Labelled("bujiuBtn", panel, () => BujiuManager.instance.OpenBujiuBoard(), 1705),
            LangIndex(Text("title", panel, ""), 1009),
            LangIndex(Text("languageLabel", panel, ""), 1201),
            LangIndex(Text("soundLabel", panel, ""), 1202),
            LangIndex(Text("fpsLabel", panel, ""), 1203),
            LangIndex(settings.autoSaveBackFinishTaskText, 1204),
            LangIndex(settings.autoSaveBackOverNightText, 1205)
        };
        return settings;
    }

    /// <summary>A language choice: a button with the name of the language, its "Tichu" backing and tick.</summary>
    private static GameObject LanguageButton(Transform panel, string name, UnityAction onClick, string language)
    {
        // The button shows the language's own name; its grey Tichu image holds a hidden rightimage
        // tick.
        Button button = Button(name, panel, onClick);
        Text(name + "Name", button.transform, language);
        Image tichu = GameScenes.Make<Image>("Tichu", button.transform);
        tichu.color = new Color(0.5f, 0.5f, 0.5f, 1f);
        GameScenes.Make<Image>("rightimage", tichu.transform, false);
        return button.gameObject;
    }

    /// <summary>A button with a tick that shows whether its choice is on.</summary>
    private static GameObject Check(Transform panel, string name, UnityAction onClick, string tick)
    {
        // Returns the tick, not the button; the tick's parent is the button, which SettingsPanel
        // relies on to reach the button's Image.
        return GameScenes.Make<Image>(tick, Button(name, panel, onClick).transform, false).gameObject;
    }

    /// <summary>A labelled button whose label follows the language (LangTextCls.WriteContent).</summary>
    private static LangTextCls Labelled(string name, Transform parent, UnityAction onClick, int index)
    {
        return LangIndex(Text("label", Button(name, parent, onClick).transform, ""), index);
    }

    private static GameObject Page(string name, Transform parent, bool active)
    {
        return GameScenes.Make<RectTransform>(name, parent, active).gameObject;
    }

    /// <summary>The account button opens the account board on its first page, the choice of logging in or registering.</summary>
    private static void OpenAccountBoard()
    {
        // Each open starts on the choice page: the other three pages are hidden, whichever one was
        // left open last.
        loginBoard.gameObject.SetActive(true);
        loginBoard.choseObj.SetActive(true);
        loginBoard.loginObj.SetActive(false);
        loginBoard.newObj.SetActive(false);
        loginBoard.resetPassObj.SetActive(false);
    }

    /// <summary>
    /// The account board (HomeLoginBoardUI: choose, log in, register, forgotten password) and the
    /// account panel with the last backup, a BackupItem a level; its close button closes the board.
    /// </summary>
    private static void AccountBoards()
    {
        canvas.gameObject.AddComponent<XmlManager>();
        // The board starts hidden, with choseObj as its only active page.
        loginBoard = GameScenes.Make<AccountLoginManager>("HomeLoginBoardUI", canvas, false);
        Transform board = loginBoard.transform;
        board.gameObject.AddComponent<AudioSource>();
        // LobbyBoard is added but disabled.
        board.gameObject.AddComponent<LobbyBoard>().enabled = false;
        loginBoard.isHome = true;
        loginBoard.backImage = GameScenes.Make<Image>("backImage", board, false).gameObject;
        loginBoard.choseObj = Page("choseObj", board, true);
        loginBoard.loginObj = Page("loginObj", board, false);
        loginBoard.newObj = Page("newObj", board, false);
        loginBoard.resetPassObj = Page("resetPassObj", board, false);
        Transform login = loginBoard.loginObj.transform, register = loginBoard.newObj.transform, reset = loginBoard.resetPassObj.transform;
        loginBoard.loginInputUserName = GameScenes.Make<InputField>("loginUserName", login);
        loginBoard.loginInputPassWord = GameScenes.Make<InputField>("loginPassWord", login);
        loginBoard.loginLoadingImage = GameScenes.Make<Image>("loginLoadingImage", login).gameObject;
        loginBoard.loginInputErrorText = GameScenes.Make<Text>("loginInputErrorText", login);
        loginBoard.newInputUserName = GameScenes.Make<InputField>("newUserName", register);
        loginBoard.newInputPassWord = GameScenes.Make<InputField>("newPassWord", register);
        loginBoard.newInputNickName = GameScenes.Make<InputField>("newNickName", register);
        loginBoard.newLoadingImage = GameScenes.Make<Image>("newLoadingImage", register).gameObject;
        loginBoard.newInputErrorText = GameScenes.Make<Text>("newInputErrorText", register);
        loginBoard.bindEmailInput = GameScenes.Make<InputField>("bindEmail", reset);
        loginBoard.emailLoadingImage = GameScenes.Make<Image>("emailLoadingImage", reset).gameObject;
        loginBoard.emailErrorText = GameScenes.Make<Text>("emailErrorText", reset);
        // HasColorDifferent lets a "#RRGGBB" detail recolour the error text.
        loginBoard.emailErrorText.gameObject.AddComponent<HasColorDifferent>();
        // Ids are shared where the action is the same: 1701 for the log-in page button and the
        // log-in button, 1702 for the register page button and the register button.
        loginBoard.langTexts = new LangTextCls[]
        {
            Labelled("loginPageBtn", loginBoard.choseObj.transform, loginBoard.OpenLogin, 1701),
            Labelled("newPageBtn", loginBoard.choseObj.transform, loginBoard.OpenNew, 1702),
            Labelled("forgetBtn", board, loginBoard.OpenResetBoard, 1703),
            Labelled("loginBtn", login, loginBoard.LoginAccount, 1701),
            Labelled("registerBtn", register, loginBoard.RegisterAccount, 1702),
            Labelled("bindEmailBtn", reset, loginBoard.SubmitBindEmail, 1704)
        };
        Button("boardCloseBtn", board, loginBoard.CloseBoard);
        Placeholder.Fill(loginBoard);

        // The account detail holder stays active while its panel starts hidden.
        AccountDetailHolder holder = GameScenes.Make<AccountDetailHolder>("accountDetail", canvas);
        holder.panel = Page("accountPanel", holder.transform, false);
        Transform panel = holder.panel.transform;
        holder.titleText = Text("titleText", panel, "");
        AccountBackupManager backup = holder.panel.AddComponent<AccountBackupManager>();
        backup.nameText = Text("nameText", panel, "");
        backup.lastBackupTimeObj = Page("lastBackupTimeObj", panel, true);
        backup.lastBackupTimeText = Text("lastBackupTimeText", backup.lastBackupTimeObj.transform, "");
        backup.backGoldText = Text("backGoldText", panel, "");
        backup.myGoldBox = GameScenes.Make<Image>("myGoldBox", panel).rectTransform;
        backup.myGoldText = Text("myGoldText", backup.myGoldBox, "");
        backup.backupGrid = GameScenes.Make<RectTransform>("backupGrid", panel);
        holder.backupManager = backup;
        // Twelve backup items, backupItem1 to backupItem12, the same count as the map's level
        // buttons.
        holder.backupItems = new BackupItem[12];
        for (int i = 0; i < holder.backupItems.Length; i++)
        {
            holder.backupItems[i] = Placeholder.Fill(GameScenes.Make<BackupItem>("backupItem" + (i + 1), backup.backupGrid));
        }
        // Closing shows the login board before calling its CloseBoard, then hides the account
        // panel.
        Button("boardCloseBtn", panel, () =>
        {
            loginBoard.gameObject.SetActive(true);
            loginBoard.CloseBoard();
            holder.panel.SetActive(false);
        });
    }

    /// <summary>The code board (opened from settings), the board of what a code gave, and the exit tip.</summary>
    private static void CodeBoards()
    {
        BujiuManager bujiu = GameScenes.Make<BujiuManager>("bujiu", canvas);
        Transform board = Page("bujiuBoard", bujiu.transform, false).transform;
        bujiu.board = board.gameObject;
        bujiu.inputText = GameScenes.Make<InputField>("bujiuInput", board);
        Button("bujiuSendBtn", board, bujiu.SendData);
        Button("bujiuCloseBtn", board, bujiu.CloseBujiuBoard);
        // The info text starts hidden and can be recoloured by a "#RRGGBB" detail; the sending
        // text also starts hidden.
        bujiu.infoText = GameScenes.Make<Text>("infoText", board, false);
        bujiu.infoText.gameObject.AddComponent<HasColorDifferent>();
        bujiu.sendingText = GameScenes.Make<Text>("sendingText", board, false);

        MyLib.TempBoardObj temp = GameScenes.Make<MyLib.TempBoardObj>("tempBoard", canvas);
        temp.board = Page("tempBoardBox", temp.transform, false);
        temp.infoText = Text("tempInfoText", temp.board.transform, "");
        // The temp board's close button only hides its box.
        Button("tempBoardCloseBtn", temp.board.transform, () => temp.board.SetActive(false));

        androidTip = GameScenes.Make<AndroidTipManager>("androidTip", canvas);
        androidTip.board = Page("exitBoard", androidTip.transform, false);
        // The exit text is read from LangData once, while the tree is built.
        Text("exitTipText", androidTip.board.transform, LangData.instance.GetStringById(1706));
        Button("exitKnowBtn", androidTip.board.transform, androidTip.KnowItNow);
        Button("exitCloseBtn", androidTip.board.transform, androidTip.CloseBoard);
    }
}
