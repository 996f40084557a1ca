/*
 * Builds the level's on-screen controls and signs under the canvas. It adds the Canvas and NewMain
 * first, then the joystick, ActionManager's buttons and the sure board, then BuildTips,
 * BuildHudSigns and BuildRows. Each part is a GameScenes.Make child. Button wires a click to a
 * manager method, and most controls start hidden for their managers to show. The "minimap",
 * "npcBloodBox" and "mouse" objects made here are found again by name in BuildFound and
 * BuildFamily, so this builder must run before those.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>
    /// The HUD: the joystick, the throw button, ActionManager's buttons (hidden till the guide shows
    /// them), the sure board, the tips, popups and signs, the starter tools, the skills, the
    /// minimap, and a detail, material and find row.
    /// </summary>
    private static void BuildHud(GameObject managers, Transform canvas)
    {
        // The Canvas goes on first, since every Image and Text made below is drawn through it.
        canvas.gameObject.AddComponent<Canvas>();
        NewMain main = canvas.gameObject.AddComponent<NewMain>();
        main.canvF = canvas.gameObject;

        // The stick is 200 by 200 canvas units, with its pointers and ring as children.
        Image stick = GameScenes.Make<Image>("moveControl", canvas);
        stick.rectTransform.sizeDelta = new Vector2(200f, 200f);
        MoveControl move = stick.gameObject.AddComponent<MoveControl>();
        move.basePointer = GameScenes.Make<Image>("basePointer", stick.transform).rectTransform;
        move.movePointer = GameScenes.Make<Image>("movePointer", stick.transform).rectTransform;
        // The stick, both pointers and the ring are gathered into one array of four images for
        // MoveControl.
        move.moveImages = new Image[] { stick, move.basePointer.GetComponent<Image>(), move.movePointer.GetComponent<Image>(), GameScenes.Make<Image>("moveRing", stick.transform) };
        JoyStickCtrl joystick = stick.gameObject.AddComponent<JoyStickCtrl>();
        joystick.toolIcon = GameScenes.Make<Image>("toolIcon", stick.transform);
        // The mouse marker sits on the canvas, where BuildFamily finds it by the name "mouse".
        joystick.mouse = GameScenes.Make<RectTransform>("mouse", canvas);
        main.ControllMgr = joystick;

        ActionManager actions = canvas.gameObject.AddComponent<ActionManager>();
        // The throw button starts hidden at 100 by 100, with a hidden arrow child for
        // OnShootStayPressed.
        Image throwBtn = GameScenes.Make<Image>("throwBtn", canvas, false);
        throwBtn.rectTransform.sizeDelta = new Vector2(100f, 100f);
        throwBtn.gameObject.AddComponent<OnShootStayPressed>().moveArrow = GameScenes.Make<Image>("moveArrow", throwBtn.transform, false).rectTransform;
        actions.throwBtn = throwBtn.gameObject;
        // The three drop buttons all call Drop, and the two build buttons below both call Build.
        // Each stays hidden until its manager shows it.
        actions.dropBtn = Button("dropBtn", canvas, actions.Drop, false);
        actions.dropNotBtn = Button("dropNotBtn", canvas, actions.Drop, false);
        actions.dropOkBtn = Button("dropOkBtn", canvas, actions.Drop, false);
        actions.buildNotBtn = Button("buildNotBtn", canvas, actions.Build, false);
        actions.buildOkBtn = Button("buildOkBtn", canvas, actions.Build, false);
        actions.buildFireBtn = Button("buildFireBtn", canvas, actions.BuildNewFire, false);
        // The reset button is a child of the fire button, so it is visible whenever the fire
        // button is.
        actions.resetHuobaBtn = Button("resetHuobaBtn", actions.buildFireBtn.transform, actions.ResetHuobaTime, true);
        actions.fastPlayBtn = Button("fastPlayBtn", canvas, actions.FastPlay, false);
        // The fast-play cancel object is a plain image with no click listener.
        actions.fastPlayCancelBtn = GameScenes.Make<Image>("fastPlayCancelBtn", canvas, false).gameObject;
        actions.fishingDoingBtn = Button("fishingDoingBtn", canvas, actions.FishingDoing, false);
        actions.togetherBtn = Button("togetherBtn", canvas, actions.ClickTogether, false);

        // SureOrNotManager must already be on managers; if it is missing, GetComponent gives null
        // and the next line throws.
        SureOrNotManager sure = managers.GetComponent<SureOrNotManager>();
        sure.sureBoard = GameScenes.Make<Image>("sureBoard", canvas, false).gameObject;
        // The sure and cancel buttons are children of the hidden board and appear only with it.
        Button("sureBtn", sure.sureBoard.transform, sure.SureDrop, true);
        Button("cancelBtn", sure.sureBoard.transform, sure.CancelBoard, true);

        BuildTips(canvas);
        BuildHudSigns(canvas);
        BuildRows(canvas);
    }

    /// <summary>
    /// The chosen-thing tip, the words over the player, the point tip and the task tip
    /// (TrainTaskManager) with its picture tips, hidden till a text or picture shows.
    /// </summary>
    private static void BuildTips(Transform canvas)
    {
        Transform choseTip = GameScenes.Make<RectTransform>("choseTip", canvas);
        choseTip.gameObject.AddComponent<AudioSource>();
        ChoseTipManager chose = choseTip.gameObject.AddComponent<ChoseTipManager>();
        chose.backImage = GameScenes.Make<Image>("choseTipBack", choseTip);
        chose.backRect = chose.backImage.rectTransform;
        chose.text = GameScenes.Make<Text>("choseTipText", choseTip);

        Transform lookText = GameScenes.Make<RectTransform>("lookText", canvas);
        LookTextManager look = lookText.gameObject.AddComponent<LookTextManager>();
        // The look tip uses three back images, plus a separate rect for its height.
        look.backImages = new Image[] { GameScenes.Make<Image>("lookBack0", lookText), GameScenes.Make<Image>("lookBack1", lookText), GameScenes.Make<Image>("lookBack2", lookText) };
        look.backHeightImage = GameScenes.Make<RectTransform>("lookBackHeight", lookText);
        look.textShow = GameScenes.Make<Text>("lookTextShow", lookText).rectTransform;
        // The shown text starts 100 wide by 25 high.
        look.textShow.sizeDelta = new Vector2(100f, 25f);
        look.leftTextEnity = OtherText("leftText", canvas);
        look.rightTextEnity = OtherText("rightText", canvas);

        PointTipNewManager point = GameScenes.Make<RectTransform>("pointTipManager", canvas).gameObject.AddComponent<PointTipNewManager>();
        // The point tip and its image start hidden under the manager's own object.
        point.rect = GameScenes.Make<RectTransform>("pointTip", point.transform, false);
        point.image = GameScenes.Make<Image>("pointTipImage", point.rect, false);

        Transform panel = GameScenes.Make<RectTransform>("trainTaskTip", canvas);
        TrainTaskManager tip = panel.gameObject.AddComponent<TrainTaskManager>();
        tip.backImage = GameScenes.Make<Image>("trainTaskBack", panel);
        tip.backRect = tip.backImage.rectTransform;
        tip.text = GameScenes.Make<Text>("trainTaskText", panel);
        tip.textTran = tip.text.transform;
        Button("trainTaskCloseBtn", panel, tip.HideText, true);
        tip.tipImage1 = GameScenes.Make<Image>("tipImage1", panel, false).gameObject;
        Button("tipImage1CloseBtn", tip.tipImage1.transform, tip.HideTipImage, true);
        tip.tipImage2 = GameScenes.Make<Image>("tipImage2", panel, false).gameObject;
        Button("tipImage2CloseBtn", tip.tipImage2.transform, tip.HideTipImage, true);
        // Invoke finds HideText by name, so renaming that method silently breaks this call. With
        // no delay it runs after the build rather than now, and the task tip starts hidden.
        tip.Invoke("HideText", 0f);
    }

    /// <summary>The blood over the screen, the companion's blood box, the stat popups, the starter tools and the skills.</summary>
    private static void BuildHudSigns(Transform canvas)
    {
        BloodManager blood = GameScenes.Make<RectTransform>("blood", canvas).gameObject.AddComponent<BloodManager>();
        blood.bloodObjs = GameScenes.Make<RectTransform>("bloodObjs", blood.transform).gameObject;
        // Six images, blood0 to blood5, sit under one bloodObjs parent that can be shown or hidden
        // as a whole.
        blood.bloods = new Image[6];
        for (int i = 0; i < blood.bloods.Length; i++)
        {
            blood.bloods[i] = GameScenes.Make<Image>("blood" + i, blood.bloodObjs.transform);
        }

        // The blood box starts hidden. BuildFamily finds it by this name for Laola and copies it
        // for Ran. widthMax is the full width of 100 that the food and water bars are measured
        // against.
        NpcBloodBox box = GameScenes.Make<Image>("npcBloodBox", canvas, false).gameObject.AddComponent<NpcBloodBox>();
        box.rect = box.GetComponent<RectTransform>();
        box.shiwuRect = GameScenes.Make<Image>("shiwuBar", box.transform).rectTransform;
        box.waterRect = GameScenes.Make<Image>("waterBar", box.transform).rectTransform;
        box.widthMax = 100f;

        TinengChangeManager tineng = GameScenes.Make<RectTransform>("tinengChange", canvas).gameObject.AddComponent<TinengChangeManager>();
        // Three hidden popups, tinengPopup0 to tinengPopup2, each with its icon, number text and
        // rect.
        tineng.items = new TinengChangeItem[3];
        for (int i = 0; i < tineng.items.Length; i++)
        {
            Image icon = GameScenes.Make<Image>("tinengPopup" + i, tineng.transform, false);
            TinengChangeItem item = icon.gameObject.AddComponent<TinengChangeItem>();
            item.icon = icon;
            item.numText = GameScenes.Make<Text>("num", icon.transform);
            item.rect = icon.rectTransform;
            tineng.items[i] = item;
        }

        ToolDefaultManager starters = GameScenes.Make<RectTransform>("defaultTools", canvas).gameObject.AddComponent<ToolDefaultManager>();
        starters.knife = Starter<ToolDefaultStoneKnife>("knife", starters.transform);
        starters.ax = Starter<ToolDefaultStoneAx>("ax", starters.transform);
        starters.wadiqi = Starter<ToolDefaultWadiqi>("wadiqi", starters.transform);
        starters.highTool = Starter<ToolDefaultHigh>("highTool", starters.transform);
        starters.worm = Starter<ToolDefaultWorm>("worm", starters.transform);
        starters.needle = Starter<ToolDefaultNeedle>("needle", starters.transform);

        SkillManager skills = GameScenes.Make<RectTransform>("skills", canvas).gameObject.AddComponent<SkillManager>();
        // The bird-eyes skill keeps both its component and its object; the other two skills keep
        // only their objects.
        skills.birdEyes = Starter<BirdEyesSkill>("birdEyes", skills.transform);
        skills.birdEyesObj = skills.birdEyes.gameObject;
        skills.dibaoTianxingObj = Starter<DibaoTianxingSkill>("dibaoTianxing", skills.transform).gameObject;
        skills.saintObj = Starter<SaintSkill>("saint", skills.transform).gameObject;

        // This minimap and its item parent are where BuildFound adds the icon slots.
        MapManager map = GameScenes.Make<RectTransform>("minimap", canvas).gameObject.AddComponent<MapManager>();
        map.itemParent = GameScenes.Make<RectTransform>("mapItems", map.transform);
    }

    /// <summary>A detail row (a gain or a loss), a material row (have/need) and a find row.</summary>
    private static void BuildRows(Transform canvas)
    {
        DetailItem detail = GameScenes.Make<RectTransform>("detailRow", canvas).gameObject.AddComponent<DetailItem>();
        detail.detailImage = GameScenes.Make<Image>("detailIcon", detail.transform, false);
        detail.detailText = GameScenes.Make<Text>("detailText", detail.transform);

        CailiaoItem cailiao = GameScenes.Make<RectTransform>("cailiaoRow", canvas).gameObject.AddComponent<CailiaoItem>();
        cailiao.cailiaoImage = GameScenes.Make<Image>("cailiaoIcon", cailiao.transform, false);
        cailiao.cailiaoNum = GameScenes.Make<Text>("cailiaoNum", cailiao.transform);
        // Tapping anywhere on the material row shows the material's name.
        cailiao.gameObject.AddComponent<Button>().onClick.AddListener(cailiao.ShowWupingName);

        FindWupingItem find = GameScenes.Make<RectTransform>("findRow", canvas, false).gameObject.AddComponent<FindWupingItem>();
        find.icon = GameScenes.Make<Image>("findIcon", find.transform);
        find.tip = GameScenes.Make<Text>("findTip", find.transform);
    }

    /// <summary>
    /// Makes an image child named name, adds a Button that calls onClick, and returns the object so
    /// callers can store it or take its Image.
    /// </summary>
    private static GameObject Button(string name, Transform parent, UnityAction onClick, bool active)
    {
        Image image = GameScenes.Make<Image>(name, parent, active);
        image.gameObject.AddComponent<Button>().onClick.AddListener(onClick);
        return image.gameObject;
    }

    /// <summary>A hidden HUD icon with a component of type T.</summary>
    private static T Starter<T>(string name, Transform parent) where T : Component
    {
        return GameScenes.Make<Image>(name, parent, false).gameObject.AddComponent<T>();
    }

    private static LookOtherTextEnity OtherText(string name, Transform canvas)
    {
        // The text starts hidden, and its LookOtherTextEnity points back at this same Text.
        Text text = GameScenes.Make<Text>(name, canvas, false);
        LookOtherTextEnity other = text.gameObject.AddComponent<LookOtherTextEnity>();
        other.text = text;
        return other;
    }
}
