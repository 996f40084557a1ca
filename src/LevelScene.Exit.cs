/*
 * Builds the level's exit, map, found-things and save HUD under the canvas, and wires each
 * button's click to the manager method it calls. BuildExit first sets a fresh GameDataManager and
 * adds the level managers, then builds the exit menu, BuildDitu, BuildFound, the save popup and
 * finally BuildPops. BuildFound looks up the "minimap" child of the canvas, so the HUD has to be
 * built before it. BuildPops and Pop change popup prefabs loaded by path, which Resources keeps
 * between loads. The same languageFolders list is shared by NewMain and the per-language ShowFind
 * rows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>The languages' folders of the UI prefabs, by ProjectData.languageType.</summary>
    private static readonly List<string> languageFolders = new List<string> { "CN", "CN_FANTI", "EN" };

    /// <summary>
    /// The level's new state, and on the HUD: the exit button and the game-over panel (ExitManager),
    /// the map button and overlay (DituManager), the found-things tip, the minimap's icon slots and
    /// the message; the popups that they open by path.
    /// </summary>
    private static void BuildExit(GameObject managers, GameObject door1, Transform canvas)
    {
        // The static instance is replaced on every build, so data from a level played earlier is
        // not carried into this one.
        GameDataManager.instance = new GameDataManager();
        managers.AddComponent<MusicFadeOut>();
        managers.AddComponent<JiuHuManager>();
        managers.AddComponent<ExamPlayer>();
        managers.AddComponent<EncounterManager>();
        managers.AddComponent<WFC_Core>();
        managers.AddComponent<UnlockAllPlayer>();
        managers.AddComponent<WifiMapsManager>();
        managers.AddComponent<Map>();
        // Unity UI buttons get clicks only through an EventSystem, so every Button listener added
        // in this class depends on this object.
        Make("EventSystem", typeof(EventSystem));
        Child("people_0", door1.transform, true).AddComponent<HeadPosManager>();
        UIManager ui = canvas.gameObject.AddComponent<UIManager>();
        ui.topCanvas = canvas.GetComponent<Canvas>();
        // NewMain gets the same list that BuildPops walks for the ShowFind rows, so adding a
        // language means adding its folder here once.
        canvas.GetComponent<NewMain>().lvList = languageFolders;

        Transform menu = GameScenes.Make<RectTransform>("exitMenu", canvas);
        menu.gameObject.AddComponent<PeopleLifeManager>();
        ExitManager exit = menu.gameObject.AddComponent<ExitManager>();
        exit.allObj = menu.gameObject;
        // The exit button is a child of the canvas, not the menu, so it is not hidden along with
        // the menu's own children.
        Button("exitBtn", canvas, exit.OpenExit, true);
        Transform over = GameScenes.Make<Image>("gameOver", menu, false).transform;
        exit.gameOverObj = over.gameObject;
        // The resume object gets no click listener here; resuming goes through the resumeBtn of
        // the pause popup composed in BuildPops.
        exit.resumeBtnObj = GameScenes.Make<Image>("resumeBtnObj", over).gameObject;
        exit.saveBtnObj = Button("saveBtnObj", over, exit.SaveGame, true);
        exit.backBtnObj = Button("backBtnObj", over, exit.BackToMenu, true);
        exit.saveAndBackBtnObj = Button("saveAndBackBtnObj", over, exit.SaveGameAndQuit, true);
        // The four gray variants start hidden. Only the two gray save buttons respond to a tap,
        // and both call WillDieCantSave; the other two are plain images.
        exit.resumeGrayBtnObj = GameScenes.Make<Image>("resumeGrayBtnObj", over, false).gameObject;
        exit.saveGrayBtnObj = Button("saveGrayBtnObj", over, exit.WillDieCantSave, false);
        exit.backGrayBtnObj = GameScenes.Make<Image>("backGrayBtnObj", over, false).gameObject;
        exit.saveAndBackGrayBtnObj = Button("saveAndBackGrayBtnObj", over, exit.WillDieCantSave, false);
        exit.dayText = GameScenes.Make<Text>("dayText", over);
        exit.gameOverDayText = GameScenes.Make<Text>("gameOverDayText", over);
        exit.iconSprite = GameScenes.Make<Image>("iconSprite", over);
        exit.sceneTitle = GameScenes.Make<Text>("sceneTitle", over);
        exit.whyDieText = GameScenes.Make<Text>("whyDieText", over);

        BuildDitu(canvas);
        BuildFound(canvas);
        // The save popup's box starts hidden, and its text lives under the box so that it shows
        // and hides with it.
        SavePop save = GameScenes.Make<RectTransform>("savePop", canvas).gameObject.AddComponent<SavePop>();
        save.popObj = GameScenes.Make<Image>("savePopBox", save.transform, false).gameObject;
        save.popText = GameScenes.Make<Text>("savePopText", save.popObj.transform);
        // Popups come last, after every manager their click actions look up through a static
        // instance has been added.
        BuildPops();
    }

    /// <summary>The map button, its overlay (the map, then the lock) with the icons, and the close.</summary>
    private static void BuildDitu(Transform canvas)
    {
        Transform panel = GameScenes.Make<RectTransform>("dituPanel", canvas);
        DituManager ditu = panel.gameObject.AddComponent<DituManager>();
        // The button's Image is kept as the icon, and its count text is created hidden under it.
        ditu.dituBtnIcon = Button("dituBtn", canvas, ditu.OpenDitu, true).GetComponent<Image>();
        ditu.dituBtnNum = GameScenes.Make<Text>("dituBtnNum", ditu.dituBtnIcon.transform, false);
        // The overlay starts hidden. The map, lock, icons, info and close are all its children, so
        // showing the overlay shows all of them.
        ditu.dituMengban = GameScenes.Make<Image>("dituMengban", panel, false).gameObject;
        Transform mengban = ditu.dituMengban.transform;
        ditu.ditu = GameScenes.Make<Image>("ditu", mengban).rectTransform;
        // The lock is created after the map, so as a later sibling it draws on top. Its tap opens
        // the buy popup that BuildPops composes.
        Button("dituLock", mengban, () => UIManager.instance.OpenPop("pops/dituBuyPop"), false);
        DiTuIconManager icons = GameScenes.Make<RectTransform>("dituIcons", mengban).gameObject.AddComponent<DiTuIconManager>();
        ditu.iconParent = icons.transform;
        icons.mapInfo = GameScenes.Make<Image>("mapInfo", mengban).gameObject.AddComponent<SkinOpenPop>();
        Button("dituCloseBtn", mengban, ditu.CloseDitu, true);
        Placeholder.Fill(ditu);
    }

    /// <summary>The found-things tip, and the minimap's icon slots of the fixed tags.</summary>
    private static void BuildFound(Transform canvas)
    {
        LookWhereManager look = GameScenes.Make<RectTransform>("lookWhere", canvas).gameObject.AddComponent<LookWhereManager>();
        look.tipBox = GameScenes.Make<Image>("tipBox", look.transform, false).gameObject;
        look.itemParent = GameScenes.Make<Text>("tipItems", look.tipBox.transform).transform;
        Button("tipCloseBtn", look.tipBox.transform, look.CloseTip, true);

        // Transform.Find returns null when BuildHud has not made the minimap, and GetComponent
        // would then throw.
        MapManager map = canvas.Find("minimap").GetComponent<MapManager>();
        // Each fixed slot name becomes an empty ItemShowIcon under the minimap's item parent.
        foreach (string slot in new string[] { "0FFF", "guideThing", "TixingMap10801" })
        {
            GameScenes.Make<RectTransform>(slot, map.itemParent).gameObject.AddComponent<ItemShowIcon>();
        }
        Placeholder.Fill(map);
    }

    /// <summary>
    /// The popups opened by path, composed once as their prefabs: the pause popup, the save's
    /// button popup (a tap closes it), the map's buy popup, the chapter icon and the found row.
    /// </summary>
    private static void BuildPops()
    {
        // When the pause prefab already has children, every popup counts as composed, and a second
        // level build adds no duplicate buttons.
        if (((GameObject)Resources.Load("pops/pausePop", typeof(GameObject))).transform.childCount > 0)
        {
            return;
        }
        // Each tuple names a child button and its action. The lambdas read ExitManager.instance at
        // click time, so they reach whatever manager exists when the tap happens.
        Pop("pops/pausePop", ("resumeBtn", () => ExitManager.instance.ResumeExit()), ("saveBtn", () => ExitManager.instance.SaveGame()),
            ("saveAndBackBtn", () => ExitManager.instance.SaveGameAndQuit()), ("backBtn", () => ExitManager.instance.BackToMenu()),
            ("restartBtn", () => ExitManager.instance.ReloadGame()));
        // The Button sits on the popup's root, so a tap anywhere on it closes the last popup.
        Pop("pops/buttonPop").AddComponent<Button>().onClick.AddListener(() => UIManager.instance.CloseLastTransformPop(true));
        Pop("pops/dituBuyPop", ("foreverBtn", () => DituManager.instance.ForEverBuyDitu()), ("tempBtn", () => DituManager.instance.TempBuyDitu()))
            .AddComponent<SkinOpenPop>();
        GameObject icon = Pop("pops/SceneIconRef");
        Placeholder.Blank(typeof(Image), "sceneIcon", icon.transform);
        Placeholder.Blank(typeof(Text), "sceneName", icon.transform);
        // Each language gets its own ShowFind prefab, for example "prefab/uiprefab/EN/ShowFind".
        foreach (string folder in languageFolders)
        {
            GameObject row = Pop("prefab/uiprefab/" + folder + "/ShowFind");
            row.AddComponent<ShowFind>().texts = (Text)Placeholder.Blank(typeof(Text), "findName", row.transform);
        }
    }

    /// <summary>The prefab at the path, given an image and a button child for each one named.</summary>
    private static GameObject Pop(string path, params (string name, UnityAction onClick)[] buttons)
    {
        // A path with no prefab gives null, and the AddComponent below then throws.
        GameObject prefab = (GameObject)Resources.Load(path, typeof(GameObject));
        // These components go onto the loaded prefab itself, so every later copy made from this
        // path carries them.
        prefab.AddComponent<RectTransform>();
        prefab.AddComponent<Image>();
        foreach (var button in buttons)
        {
            ((Image)Placeholder.Blank(typeof(Image), button.name, prefab.transform)).gameObject.AddComponent<Button>().onClick.AddListener(button.onClick);
        }
        return prefab;
    }
}
