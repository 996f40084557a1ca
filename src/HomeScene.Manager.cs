/*
 * Builds the home manager's part of the tree: HomeManager and ActivityTopManager on the canvas,
 * the home bar's titles, images and texts, and the side boards with their open and close buttons.
 * It then adds the backup and question boards, the leaves and the talk bubble. It reads
 * select.settingsIndex, select.rankingIndex, loginBoard and the menu's accountBtn. Build therefore
 * calls it only after the menu, SettingsPanel, RankingPanel and AccountBoards.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class HomeScene
{
    /// <summary>
    /// HomeManager on the home canvas with ActivityTopManager: the titles, three images with
    /// outlines, the version and safety texts, the try-play button, the boards it opens by name
    /// (the ranking, account and settings panels, the Android tip and the shiling tip) with their
    /// buttons, the auto-backup board and the question board whose texts follow the language;
    /// HomeLeaf's two leaves and the talk bubble (homeTip).
    /// </summary>
    private static void BuildHomeManager()
    {
        canvas.gameObject.AddComponent<AudioSource>();
        // top collects the boards further down under the names they are opened by.
        ActivityTopManager top = canvas.gameObject.AddComponent<ActivityTopManager>();
        HomeManager home = canvas.gameObject.AddComponent<HomeManager>();
        Transform bar = GameScenes.Make<RectTransform>("homeBar", canvas);
        home.englishTitle = GameScenes.Make<Image>("englishTitle", bar, false).gameObject;
        home.chineseTitle = GameScenes.Make<Image>("chineseTitle", bar, false).gameObject;
        // danJt and danFt sit under chineseTitle, so hiding the Chinese title for English hides
        // both marks too.
        home.danJt = GameScenes.Make<Image>("danJt", home.chineseTitle.transform, false).gameObject;
        home.danFt = GameScenes.Make<Image>("danFt", home.chineseTitle.transform, false).gameObject;
        home.images = new Image[3];
        home.outlines = new Outline[3];
        // images and outlines pair by index: homeImage0 gets outlines[0], up to homeImage2.
        for (int i = 0; i < home.images.Length; i++)
        {
            home.images[i] = GameScenes.Make<Image>("homeImage" + i, bar, false);
            home.outlines[i] = home.images[i].gameObject.AddComponent<Outline>();
        }
        home.versionText = Text("versionText", bar, "");
        home.gameGameItisObj = Text("safeGameText", bar, "").gameObject;
        home.tryPlayGameBtn = GameScenes.Make<Image>("tryPlayGameBtn", bar, false).gameObject;
        home.faqTipText = Text("faqTipText", bar, "").gameObject;
        home.peopleModeObj = Button("peopleModeBtn", bar, home.OpenPeopleModeBoard).gameObject;
        // Each of these buttons runs two listeners in the order they were added. Settings opens
        // select's panel, then calls home.OpenSetting; close calls home.CloseSetting, then
        // select.CloseIndex. select.settingsIndex must already exist.
        Button("settingBtn", bar, select.OpenSettingsIndex).onClick.AddListener(home.OpenSetting);
        Button("closeSettingBtn", select.settingsIndex.transform, home.CloseSetting).onClick.AddListener(select.CloseIndex);
        Button("rankBoardBtn", bar, select.OpenRankingIndex).onClick.AddListener(home.OpenRankingBoard);
        // Adds a second listener to the account button that MenuButton made; without
        // menu/accountBtn, Find returns null and the call throws.
        canvas.Find("menu/accountBtn").GetComponent<Button>().onClick.AddListener(home.OpenAccountBorad);
        Button("downloadBtn", bar, home.OpenWebDownload);
        home.shilingTip = Page("ShilingChangeKingSlaveTip", canvas, false);
        Button("shilingBtn", bar, home.OpenShilingTip);
        Button("closeShilingBtn", home.shilingTip.transform, home.CloseShilingTip);
        home.androidTip = Page("AndroidTipBoard", canvas, false);
        Button("androidTipBtn", bar, home.OpenAndroidTip);
        Button("closeAndroidTipBtn", home.androidTip.transform, home.CloseAndroidTip);
        // The keys are the board names; the ranking, settings and account boards come from panels
        // built before this method.
        top.boards.Add("Ranking", select.rankingIndex.gameObject);
        top.boards.Add("Account", loginBoard.gameObject);
        top.boards.Add("SettingBoard", select.settingsIndex.gameObject);
        top.boards.Add("AndroidTipBoard", home.androidTip);
        top.boards.Add("ShilingChangeKingSlaveTip", home.shilingTip);

        home.autoBackupObj = Page("autoBackup", canvas, false);
        // Nested makes Canvas, Image, Image (2) and Image (1) under autoBackup, each inside the
        // last, and returns the innermost, where Text (3) to Text (5) go.
        Transform backupTexts = Nested(home.autoBackupObj.transform, "Canvas", "Image", "Image (2)", "Image (1)");
        // The outer Canvas stays active while questionBoard, question's parent, is hidden.
        Transform question = Nested(Page("Canvas", canvas, true).transform, "questionBoard", "Canvas");
        question.parent.gameObject.SetActive(false);
        for (int i = 3; i <= 5; i++)
        {
            Text("Text (" + i + ")", backupTexts, "");
        }
        Text("miaoshu (1)", question, "");
        Text("miaoshu (2)", question, "");
        home.goodgameVersionObj = Page("goodgameVersion", canvas, false);
        home.goodgameText = Text("goodgameText", home.goodgameVersionObj.transform, "");
        home.newVersionObj = Page("newVersion", canvas, false);
        // NewVersionManager lives on the hidden newVersion page that OpenOtherBoard(1) shows.
        Placeholder.Fill(home.newVersionObj.AddComponent<NewVersionManager>());

        HomeLeaf leaves = GameScenes.Make<HomeLeaf>("leaves", canvas);
        leaves.fengye = GameScenes.Make<Image>("fengye", leaves.transform).rectTransform;
        leaves.fengyeShadow = GameScenes.Make<Image>("fengyeShadow", leaves.transform).rectTransform;
        leaves.normalye = GameScenes.Make<Image>("normalye", leaves.transform).rectTransform;
        leaves.normalyeShadow = GameScenes.Make<Image>("normalyeShadow", leaves.transform).rectTransform;

        home.homeTipObj = GameScenes.Make<HomeTalkTip>("homeTip", canvas, false).gameObject;
        Image bubble = GameScenes.Make<Image>("Image", home.homeTipObj.transform);
        Text("Text", bubble.transform, "");
        // Eight hidden images, Image (17) to Image (24), inside the bubble.
        for (int i = 17; i <= 24; i++)
        {
            GameScenes.Make<Image>("Image (" + i + ")", bubble.transform, false);
        }
        // home is filled last, after every field above is set on it.
        Placeholder.Fill(home);
    }

    /// <summary>The chain of objects named under parent, each inside the one before; the last.</summary>
    private static Transform Nested(Transform parent, params string[] names)
    {
        // Each name is made under the one before it; with no names, the parent itself comes back.
        foreach (string name in names)
        {
            parent = GameScenes.Make<RectTransform>(name, parent);
        }
        return parent;
    }
}
