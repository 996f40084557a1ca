/*
 * Builds the item HUD under the canvas and wires each panel's manager component to its children.
 * BuildItemsHud makes the toast, the build panel row with its open tip, the gourds' eye and try
 * tip, then calls one helper per panel, and ends with the plant test buttons. Each helper makes a
 * manager on a new object and fills its fields with children from GameScenes.Make and Button.
 * Buttons names every button after its handler's method. Lang reads each shown string from
 * LangData by key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>
    /// The HUD of the things: the toast, the panel of the thing the player stands by, the gourds'
    /// eye and try tip, the build menu, the storage list, the chest pop-up, the trap strip and the
    /// plants' test buttons.
    /// </summary>
    private static void BuildItemsHud(Transform canvas)
    {
        Text toast = GameScenes.Make<Text>("toast", canvas);
        // TestToast keeps a reference to the Text made on the line above.
        toast.gameObject.AddComponent<TestToast>().text = toast;

        // The build panel holds one row under panelContent, made of an icon and the localized
        // open-chest tip.
        BuildMain main = GameScenes.Make<RectTransform>("buildMain", canvas).gameObject.AddComponent<BuildMain>();
        main.panelContent = GameScenes.Make<RectTransform>("panelContent", main.transform).gameObject;
        Transform row = GameScenes.Make<RectTransform>("buildPanelRow", main.panelContent.transform);
        GameScenes.Make<Image>("buildPanelIcon", row, false);
        GameScenes.Make<Text>("openTip", row, false).text = Lang("OPEN_BAOXIANG_TIP");

        // Gourd later finds this object with GameObject.Find("huluEye"), which returns only active
        // objects. The name must therefore stay unchanged, and the object must exist before Gourd
        // runs. BuildItems calls BuildItemsHud before Gourd, so that order holds.
        Transform eye = GameScenes.Make<RectTransform>("huluEye", canvas);
        GameScenes.Make<RectTransform>("greenHuluEye", eye);
        GameScenes.Make<Text>("tryGetTip", canvas, false).text = Lang("tryGetTip");

        BuildMenu(canvas);
        StoreList(canvas);
        ChestPopup(canvas);
        TrapStrip(canvas);
        // These buttons drive the plant test controller with an over-day step, a sunny day and
        // three strengths of rain.
        TestPlantController test = GameScenes.Make<RectTransform>("plantTest", canvas).gameObject.AddComponent<TestPlantController>();
        Buttons(test.transform, test.SetOverDay, test.SetSunDay, test.SetSmallRain, test.SetMiddleRain, test.SetBigRain);
    }

    private static string Lang(string key)
    {
        // Each key is looked up in the LangData singleton whenever a label is built, so the
        // language must be loaded before the HUD is.
        return Events.Data.LangData.instance.GetStringByKey(key);
    }

    /// <summary>Buttons named after their handlers.</summary>
    private static GameObject[] Buttons(Transform parent, params UnityAction[] handlers)
    {
        // Every button takes its name from h.Method.Name. A method group such as
        // build.ShowBox1List gives a button named "ShowBox1List". The returned array keeps the
        // handlers' order.
        return System.Array.ConvertAll(handlers, h => Button(h.Method.Name, parent, h, true));
    }

    /// <summary>
    /// The build menu: its tabs and seven lists (a row for each thing of the level's place that has
    /// a recipe, named after the thing), the detail with four material rows and two ability rows,
    /// and the put buttons of a built trap.
    /// </summary>
    private static void BuildMenu(Transform canvas)
    {
        BuildManager build = GameScenes.Make<RectTransform>("buildMenu", canvas).gameObject.AddComponent<BuildManager>();
        Transform t = build.transform;
        // This opening button sits on the menu root and not inside boxMune, so it can be pressed
        // while the menu is closed.
        Buttons(t, build.ShowBigMenuBox);
        build.mengban = GameScenes.Make<Image>("mengban", t).gameObject;
        build.boxMune = GameScenes.Make<RectTransform>("boxMune", t).gameObject;
        Transform menu = build.boxMune.transform;
        Buttons(menu, build.CloseBigMenuBox);
        // CloseBigMenuBox has two buttons: the one Buttons makes, named after the handler, and
        // hideBoxBtn, which the manager keeps as a field.
        build.hideBoxBtn = Button("hideBoxBtn", menu, build.CloseBigMenuBox, true);
        GameObject[] tabs = Buttons(menu, build.ShowBox1List, build.ShowBox2List, build.ShowBox3List, build.ShowBox4List, build.ShowBox5List, build.ShowBox6List, build.ShowBox7List);
        // boxImages[i] is the Image on tab i, so boxImages[0] belongs to ShowBox1List.
        build.boxImages = System.Array.ConvertAll(tabs, tab => tab.GetComponent<Image>());
        GameObject[] lists = new GameObject[tabs.Length];
        // There is one list per tab, named box1List to box7List. With seven tabs, lists[0] to
        // lists[6] are all set before the fields below read them.
        for (int i = 0; i < lists.Length; i++)
        {
            lists[i] = GameScenes.Make<RectTransform>("box" + (i + 1) + "List", menu).gameObject;
        }
        build.box1List = lists[0];
        build.box2List = lists[1];
        build.box3List = lists[2];
        build.box4List = lists[3];
        build.box5List = lists[4];
        build.box6List = lists[5];
        build.box7List = lists[6];
        BasePlace place = PlaceUtil.LoadPlaceData(GameData.gameLevel);
        // The level's place, or its list of buildable ids, may be null. Either case falls back to
        // an empty list, so the lists get no rows.
        foreach (int id in (place == null ? null : place.ListObjCanBuild()) ?? new List<int>())
        {
            // Only ids with recipe data get a row. The row goes into list number box − 1, so a
            // recipe with box 3 lands in box3List. The box value must lie between 1 and 7, the
            // range of the tabs. Each loop pass captures its own id, so every row shows its own
            // detail.
            BuildThing bt = (BuildThing)id;
            if (BuildThingManager.instance.HasData(bt))
            {
                Button(bt.ToString(), lists[BuildThingManager.instance.GetData(bt).box - 1].transform, () => build.ShowBuildDetail(id), true);
            }
        }

        // The detail panel is a child of boxMune, so it hides along with the menu.
        build.buildDetail = GameScenes.Make<RectTransform>("buildDetail", menu).gameObject;
        Transform d = build.buildDetail.transform;
        build.buildHeader = GameScenes.Make<Image>("buildHeader", d);
        build.buildName = GameScenes.Make<Text>("buildName", d);
        build.buildIntro = GameScenes.Make<Text>("buildIntro", d);
        // cailiaoItems[i] and needEnitys[i] pair by index, and each has exactly four entries.
        // Every material row has an image, a count and a needCailiao marker. Pressing the row
        // itself calls ShowWupingName.
        build.cailiaoItems = new CailiaoItem[4];
        build.needEnitys = new NeedCailiaoEnity[4];
        for (int i = 0; i < build.cailiaoItems.Length; i++)
        {
            CailiaoItem cailiao = GameScenes.Make<RectTransform>("cailiao" + i, d).gameObject.AddComponent<CailiaoItem>();
            cailiao.cailiaoImage = GameScenes.Make<Image>("cailiaoImage", cailiao.transform, false);
            cailiao.cailiaoNum = GameScenes.Make<Text>("cailiaoNum", cailiao.transform);
            cailiao.gameObject.AddComponent<Button>().onClick.AddListener(cailiao.ShowWupingName);
            build.cailiaoItems[i] = cailiao;
            build.needEnitys[i] = GameScenes.Make<Image>("needCailiao", cailiao.transform, false).gameObject.AddComponent<NeedCailiaoEnity>();
        }
        // The two ability rows have only an image and a count, with no button.
        build.tinengItems = new TinengItem[2];
        for (int i = 0; i < build.tinengItems.Length; i++)
        {
            TinengItem tineng = GameScenes.Make<RectTransform>("tineng" + i, d).gameObject.AddComponent<TinengItem>();
            tineng.tinengImage = GameScenes.Make<Image>("tinengImage", tineng.transform, false);
            tineng.tinengNum = GameScenes.Make<Text>("tinengNum", tineng.transform);
            build.tinengItems[i] = tineng;
        }
        // The manager keeps both the Image and its GameObject for the stone-knife need.
        build.needStoneKnifeImage = GameScenes.Make<Image>("needStoneKnife", d, false);
        build.needStoneKnife = build.needStoneKnifeImage.gameObject;
        Buttons(d, build.StartBuild);
        // dalongxiRect and putButtons hang on the menu root, outside boxMune, so they can still
        // work once the menu is closed.
        build.dalongxiRect = GameScenes.Make<RectTransform>("dalongxiRect", t);
        build.putButtons = GameScenes.Make<RectTransform>("putButtons", t, false).gameObject;
        Buttons(build.putButtons.transform, build.SurePutBuild, build.CancelPutBuild);
    }

    /// <summary>
    /// The storage list: free/max, its rows, its filters (food, traps, all), the take and
    /// drop buttons of a picked row, and its close button.
    /// </summary>
    private static void StoreList(Transform canvas)
    {
        // The storage box's OpenStoreList button reaches this manager through
        // StoreWupingManager.instance when it is pressed.
        StoreWupingManager store = GameScenes.Make<RectTransform>("storeList", canvas).gameObject.AddComponent<StoreWupingManager>();
        store.storeWupingList = GameScenes.Make<RectTransform>("storeWupingList", store.transform, false).gameObject;
        Transform list = store.storeWupingList.transform;
        store.storeNumText = GameScenes.Make<Text>("storeNumText", list);
        store.gridParent = GameScenes.Make<RectTransform>("gridParent", list);
        // The filters pass the codes 1 for food, 3 for traps and 0 for everything.
        store.lookShiwuBtn = Button("lookShiwuBtn", list, () => store.SelectLookOne(1), true);
        store.lookTrapBtn = Button("lookTrapBtn", list, () => store.SelectLookOne(3), true);
        store.lookOtherBtn = Button("lookOtherBtn", list, () => store.SelectLookOne(0), true);
        // The drop and take buttons start with false because they belong to a picked row.
        store.dropBtn = Button("dropBtn", list, store.SureOrNotDropYingdiThing, false);
        store.getBtn = Button("getBtn", list, store.GetLastSelectThing, false);
        Button("closeBtn", list, store.CloseStoreList, true);
    }

    /// <summary>The chest pop-up: three rows of what the chest holds, and its take and close buttons.</summary>
    private static void ChestPopup(Transform canvas)
    {
        // The chest pop-up has three item rows, each a Button with a text, plus take and close
        // buttons named after their handlers.
        BaoxiangManager pop = GameScenes.Make<Image>("baoxiangPop", canvas).gameObject.AddComponent<BaoxiangManager>();
        pop.totalObj = GameScenes.Make<RectTransform>("totalObj", pop.transform).gameObject;
        pop.items = new HandWupingItem[3];
        for (int i = 0; i < pop.items.Length; i++)
        {
            HandWupingItem item = GameScenes.Make<RectTransform>("baoxiangItem" + i, pop.totalObj.transform).gameObject.AddComponent<HandWupingItem>();
            item.btn = GameScenes.Make<Image>("btn", item.transform).gameObject.AddComponent<Button>();
            item.textTable = GameScenes.Make<Text>("textTable", item.transform);
            pop.items[i] = item;
        }
        Buttons(pop.transform, pop.GetOneWuping, pop.CloseBaoxiang);
    }

    /// <summary>The trap strip: a row for each kind of trap that caught something.</summary>
    private static void TrapStrip(Transform canvas)
    {
        TrapShowManager strip = GameScenes.Make<RectTransform>("trapShow", canvas).gameObject.AddComponent<TrapShowManager>();
        // Exactly three trap rows are made here, one per trap kind shown.
        strip.trapItems = new TrapShowItem[3];
        for (int i = 0; i < strip.trapItems.Length; i++)
        {
            Image icon = GameScenes.Make<Image>("trapShowItem" + i, strip.transform, false);
            TrapShowItem item = icon.gameObject.AddComponent<TrapShowItem>();
            item.trapIcon = icon;
            item.distanceText = GameScenes.Make<Text>("distanceText", item.transform);
            item.animalIcon1 = GameScenes.Make<Image>("animalIcon1", item.transform, false);
            item.animalIcon2 = GameScenes.Make<Image>("animalIcon2", item.transform, false);
            item.animalIcon3 = GameScenes.Make<Image>("animalIcon3", item.transform, false);
            // allImages lists the trap icon first, then the three animal icons in order.
            item.allImages = new Image[] { icon, item.animalIcon1, item.animalIcon2, item.animalIcon3 };
            strip.trapItems[i] = item;
        }
    }
}
