using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExitTests
{
    /// <summary>
    /// Reads the private instance field by name, so renaming tempTime or making it static breaks
    /// every test that uses this.
    /// </summary>
    private static FieldInfo TempTime => typeof(DituManager).GetField("tempTime", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>
    /// activeSelf ignores the parents, so an object under a hidden parent still counts as active
    /// here.
    /// </summary>
    private static bool Active(string name) => Play.Find(name).activeSelf;

    /// <summary>Enters level 1 with an empty bag and runs its first second.</summary>
    private static void Level()
    {
        // The bag is emptied first so the save written later has an empty wupings list.
        PlayerDataManager.instance.handThings.Clear();
        Play.Level(1);
        Engine.Seconds(1);
    }

    /// <summary>Opens the pause popup and clicks one of its buttons.</summary>
    private static void Pause(string button)
    {
        // The exit button comes first because the popup buttons only exist once pausePop is open.
        Play.Do("click exitBtn");
        Play.Do("click " + button);
    }

    [Fact]
    public void TheExitButtonOpensThePausePopupAndResumeClosesItUnderTheChapterIcon()
    {
        Level();
        Assert.Equal("Island 1", Play.Text("SceneIconRef(Clone)/sceneName"));
        Play.Do("click exitBtn");
        Assert.Contains("Canvas/pausePop(Clone)/saveAndBackBtn", Play.Screen());

        Play.Do("click resumeBtn");
        // One frame lets the close take effect before popList and the screen are checked.
        Engine.Frame();
        Assert.Empty(UIManager.instance.popList);
        Assert.DoesNotContain("pausePop", Play.Screen());
    }

    [Fact]
    public void SaveAndBackWritesTheSaveShowsTheMessageAndGoesHomeAboutThreeSecondsLater()
    {
        Level();
        Pause("saveAndBackBtn");
        Engine.Frame();
        Assert.Equal("Saved!", Play.Text("savePopText"));
        Assert.True(Active("savePopBox"));
        // Still scene 1 at about 2.8 s and scene 2 by about 3.2 s, so the trip home lands near
        // three seconds.
        Engine.Seconds(2.8f);
        Assert.Equal(1, Play.Scene);
        Engine.Seconds(0.4f);
        Assert.Equal(2, Play.Scene);

        // Restarting with keepData keeps PlayerPrefs, so the save is read back as a fresh run sees
        // it.
        Play.Start(keepData: true);
        Assert.Equal("{\"scene\":1,\"days\":1,\"wupings\":[]}", PlayerPrefs.GetString("save_1"));
    }

    [Fact]
    public void TheSaveListsTheThingsTakenFromTheChestAndASecondRunStillHasIt()
    {
        PlayerDataManager.instance.handThings.Clear();
        Play.Level(2);
        Engine.Seconds(6);
        GameManager.instance.door1.transform.position = Object.FindObjectOfType<BaoxiangWupi>().transform.position;
        Engine.Frame();
        Play.Do("click OpenBaoxiang");
        Engine.Seconds(6.1f);
        Play.Do("click GetOneWuping");
        // Two frames between clicks keep them as separate takes; the bag then sums to 2.
        Engine.Frames(2);
        Play.Do("click GetOneWuping");
        Engine.Frames(2);
        Play.Do("click CloseBaoxiang");
        // The keys are captured before saving because the expected JSON lists each kind once, as
        // its int value, in key order, whatever its count.
        List<Wuping> bag = Singleton<GameDate>.Instance.Bags.Keys.ToList();
        Assert.Equal(2, Singleton<GameDate>.Instance.Bags.Values.Sum());
        Pause("saveBtn");
        Engine.Seconds(1);

        Play.Start(keepData: true);
        Assert.Equal("{\"scene\":2,\"days\":1,\"wupings\":[" + string.Join(",", bag.Select(w => (int)w)) + "]}", PlayerPrefs.GetString("save_2"));
    }

    [Theory]
    [InlineData("saveBtn", 1, true)]
    [InlineData("backBtn", 2, false)]
    [InlineData("restartBtn", 1, false)]
    public void SaveStaysWithTheMessageBackGoesHomeUnsavedAndRestartReloadsTheLevel(string button, int scene, bool saved)
    {
        Level();
        // Only the save case keeps this same ExitManager; back and restart must leave another
        // instance or none.
        ExitManager before = ExitManager.instance;
        Pause(button);
        Engine.Frame();
        if (saved) Assert.Equal("Saved!", Play.Text("savePopText"));
        // Four seconds covers the three-second delay before leaving.
        Engine.Seconds(4);

        Assert.Equal(scene, Play.Scene);
        Assert.Equal(saved, PlayerPrefs.HasKey("save_1"));
        Assert.Equal(saved, before != null && ExitManager.instance == before);
    }

    [Theory]
    [InlineData("saveBtn", 1)]
    [InlineData("saveAndBackBtn", 2)]
    public void WithNobodyDeadAndSixWarningsSaveDoesNothingAndSaveAndBackGoesHomeUnsaved(string button, int scene)
    {
        Level();
        // Indexes 0, 4, 8, 12, 16 and 20 make six warnings while nobody is dead, which is when
        // saving is refused.
        for (int i = 0; i < 6; i++) GameDataManager.Instance.ifGetWarningMsg[i * 4] = true;
        Pause(button);
        Engine.Frame();
        // Only the saveBtn case stays on scene 1, where neither a save nor its message box may
        // start.
        if (scene == 1) Assert.False(ExitManager.instance.saving || Active("savePopBox"));
        Engine.Seconds(1);

        Assert.Equal(scene, Play.Scene);
        Assert.False(PlayerPrefs.HasKey("save_1"));
    }

    [Theory]
    [InlineData(true, 2)]
    [InlineData(false, 1)]
    public void ASaveWithNoProgressEndsAfterFiveSecondsSaysItFailedAndGoesHomeOnlyIfItQuits(bool quit, int scene)
    {
        Level();
        if (quit) ExitManager.instance.SaveGameAndQuit();
        else ExitManager.instance.SaveGame();
        // Progress -1 never completes, so the save times out at 5 s: still saving at 4.9 s, over
        // by 5.1 s.
        ExitManager.instance.GetSaveProcess(-1);
        Engine.Seconds(4.9f);
        Assert.True(ExitManager.instance.saving);
        Engine.Seconds(0.2f);
        Assert.False(ExitManager.instance.saving);
        Assert.Equal("Save failed.", Play.Text("savePopText"));
        // 3.2 s after the failure covers the return delay, which only the quitting save takes.
        Engine.Seconds(3.2f);

        Assert.Equal(scene, Play.Scene);
    }

    [Theory]
    [InlineData(1, 1, false, 0, true)]
    [InlineData(1, 0, false, 6, false)]
    [InlineData(0, 0, false, 0, false)]
    [InlineData(1, 1, true, 0, false)]
    public void GameOverHidesTheSaveButtonsOrGreysThemAndAGreyOneSaysItCantSave(int dieCount, int dead, bool childMode, int warnings, bool grey)
    {
        Level();
        // Child mode is read from PlayerPrefs as "1" or "0".
        PlayerPrefs.SetString("setting_childMode", childMode ? "1" : "0");
        PeopleLifeManager.instance.dieCount = dieCount;
        if (dead > 0) GameDataManager.Instance.peopleDead.Add("people_0");
        for (int i = 0; i < warnings; i++) GameDataManager.Instance.ifGetWarningMsg[i] = true;
        ExitManager.instance.OpenGameOver();

        Assert.True(Active("gameOver"));
        // On game over the normal save buttons never show; only the grey pair can.
        Assert.False(Active("saveBtnObj") || Active("saveAndBackBtnObj"));
        Assert.Equal(grey, Active("saveGrayBtnObj"));
        Assert.Equal(grey, Active("saveAndBackGrayBtnObj"));
        if (!grey) return;
        Play.Do("click saveGrayBtnObj");
        Assert.Equal("The game can't be saved now.", Play.Text("savePopText"));
    }

    [Fact]
    public void GameOverTellsTheLastDeathsCauseByItsPlaceAmongTheDangers()
    {
        Level();
        Transform dangers = new GameObject("dangers").transform;
        for (int i = 0; i < 5; i++) new GameObject("danger" + i).transform.SetParent(dangers);
        PeopleLifeManager.instance.dieCount = 2;
        // With dieCount 2 the last cause is child 4 of dangers; the expected key comes from that
        // place among the siblings, not from the object's name.
        PeopleLifeManager.instance.deadType.AddRange(new[] { dangers.GetChild(2).gameObject, dangers.GetChild(4).gameObject });
        JiuHuManager.instance.whereStop = 5;
        ExitManager.instance.OpenGameOver();

        Assert.Equal("pausepop_danger_3", Play.Text("whyDieText"));
        Assert.True(GameDataManager.Instance.ifGetWarningMsg[6] && GameDataManager.Instance.ifGetWarningMsg[17]);
        Assert.False(GameDataManager.Instance.ifGetWarningMsg[4]);
    }

    /// <summary>
    /// Adding to buildingsList is what makes the map see the building; each slot is a tile index
    /// pair.
    /// </summary>
    private static Building Building(string type, float x, float y, params (int, int)[] slots)
    {
        Building building = new GameObject(type + "House").AddComponent<Building>();
        building.buildingType = type;
        building.transform.localPosition = new Vector3(x, y, 0f);
        building.houseSlots.AddRange(slots);
        WFC_Core.instance.buildingsList.Add(building);
        return building;
    }

    /// <summary>
    /// Only direct children of dituIcons count, hidden ones included, so images nested inside an
    /// icon are not listed.
    /// </summary>
    private static string[] DituIcons() =>
        Play.Find("dituIcons").GetComponentsInChildren<Image>(true).Where(i => i.transform.parent.name == "dituIcons").Select(i => i.name).ToArray();

    [Fact]
    public void TheMapShowsAnIconForEachBuildingNotVisitedCentredOnThePlayerAndCloses()
    {
        Level();
        // Tree at (3, 4) gives tree_3_4; the well is dropped because wellHouse was visited.
        Building("tree", 3f, 4f);
        Building("well", 5f, 6f);
        UnlockAllPlayer.instance.visitedDituMaps.Add("wellHouse");
        GameObject tile = new GameObject("tile");
        tile.transform.localPosition = new Vector3(7f, 8f, 0f);
        Map.instance.connerTiles = new[] { new[] { new GameObject("tile0"), tile } };
        // The slot (0, 1) takes tile (7, 8) from connerTiles[0][1], giving fleshhut_7_8.
        Building("fleshhut", 0f, 0f, (0, 1));
        // Dropped because dituBuildMaps has 0_0.
        Building("ccouch", 0f, 0f, (0, 0));
        UnlockAllPlayer.instance.dituBuildMaps["0_0"] = true;
        // Dropped because unlockPoint has 0_1.
        Building("broken_machine2", 0f, 0f, (0, 1));
        WifiMapsManager.instance.unlockPoint.Add("0_1");
        // The panel is centred on door1: its x of 2 becomes the panel's -2.
        GameManager.instance.door1.transform.position = new Vector3(2f, 0f, 10f);
        Engine.Frame();

        Play.Do("click dituBtn");
        Assert.Equal(new[] { "tree_3_4", "fleshhut_7_8" }, DituIcons());
        Assert.Equal(new Vector3(-2f, -6f, 0f), Play.Find("dituPanel").transform.localPosition);
        Assert.Contains("Canvas/dituPanel/dituMengban/dituIcons/tree_3_4: [image tree]", Play.Screen());
        Play.Do("click dituCloseBtn");
        Engine.Frame();
        Assert.False(Active("dituMengban"));
        Assert.Empty(DituIcons());
    }

    [Fact]
    public void WithFreeUsesTheTemporaryMapRunsThirtyMinutesThenTheButtonShowsTheUsesAgain()
    {
        Level();
        // Two free uses show as "x2" on the button.
        DituManager.instance.freeMapTime = 2;
        DituManager.instance.FirstRechargeLockDitu();
        Assert.False(Active("dituLock"));
        UIManager.instance.OpenPop("pops/dituBuyPop");
        Play.Do("click tempBtn");
        Engine.Frame();

        Assert.True(Active("dituMengban") && Active("dituBtnNum"));
        Assert.Equal("x2", Play.Text("dituBtnNum"));
        Assert.Equal("gridicon_temp_on", Play.Find("dituBtn").GetComponent<Image>().sprite.name);
        Assert.Empty(UIManager.instance.popList);
        // The temporary map runs 1800 s, thirty minutes; the range allows one frame already spent.
        Assert.InRange((float)TempTime.GetValue(DituManager.instance), 1799.9f, 1800f);
        // Leaving 0.1 s and running 0.2 s ends it without the wait; the time stops at 0, not
        // below.
        TempTime.SetValue(DituManager.instance, 0.1f);
        Engine.Seconds(0.2f);
        Assert.Equal(0f, TempTime.GetValue(DituManager.instance));
        Assert.Equal("gridicon_temp_off", Play.Find("dituBtn").GetComponent<Image>().sprite.name);
        Assert.True(Active("dituBtnNum"));
        Assert.False(Active("dituLock"));
    }

    [Theory]
    [InlineData("tempBtn")]
    [InlineData("foreverBtn")]
    public void WithNoUsesTheLockShowsAndItsBuyPopupOnlyOpensTheMap(string button)
    {
        Level();
        Play.Do("click dituBtn");
        // With no free uses the lock shows, and neither buy button starts the timer.
        DituManager.instance.FirstRechargeLockDitu();
        Assert.True(Active("dituLock"));
        Play.Do("click dituLock");
        Play.Do("click " + button);
        Engine.Frame();

        Assert.True(Active("dituMengban"));
        Assert.False(Active("dituBtnNum"));
        Assert.Equal(0f, TempTime.GetValue(DituManager.instance));
        Assert.Empty(UIManager.instance.popList);
    }

    [Fact]
    public void TheTipOpensWhenThePanelSizesDownAndSwallowsAQuickClose()
    {
        Level();
        WuDingPanel panel = UIManager.instance.OpenPop("pops/wudingPanel").AddComponent<WuDingPanel>();
        Engine.Frame();
        Assert.False(Active("tipBox"));
        panel.state = WuDingPanel.State.SIZEDOWN;
        Engine.Frame();

        Assert.True(Active("tipBox"));
        Assert.Equal("Found: 0", Play.Text("tipItems"));
        // Clicks about 0 s and 0.4 s after the tip opens are ignored; one about 0.9 s in closes
        // it.
        Play.Do("click tipCloseBtn");
        Engine.Seconds(0.4f);
        Play.Do("click tipCloseBtn");
        Engine.Frame();
        Assert.True(Active("tipBox"));
        Engine.Seconds(0.5f);
        Play.Do("click tipCloseBtn");
        Engine.Frame();
        Assert.False(Active("tipBox"));
        Assert.Empty(UIManager.instance.popList);
    }

    /// <summary>
    /// One tag per BackGroundTag under the 0FFF root, in child order.
    /// </summary>
    private static string[] Tags() =>
        MapManager.instance.icons["0FFF"].GetComponentsInChildren<BackGroundTag>().Select(t => t.tag).ToArray();

    [Fact]
    public void TheMinimapShowsTheCampsAndTheSignpostsIcons()
    {
        Play.Level(2);
        Engine.Seconds(2);
        string screen = Play.Screen();

        Assert.Contains("Canvas/minimap/mapItems/0FFF/point: [image yingdiSprite]", screen);
        Assert.Contains("Canvas/minimap/mapItems/0FFF/point: [image lubiaoSprite]", screen);
        // The camp's icon is made before the signpost's on a normal start.
        Assert.Equal(new[] { "0FFF", "LubiaoMapUntagged_0" }, Tags());
        // With no map offset the icon's local position equals the camp's world position.
        Assert.Equal(Object.FindObjectOfType<BarriorWupi>().transform.position, MapManager.instance.icons["0FFF"].transform.GetChild(0).localPosition);
    }

    [Fact]
    public void TheCampsIconFollowsItASecondAfterTheLastIconAndTheSignpostKeepsOneIcon()
    {
        Level();
        Transform camp = Object.FindObjectOfType<BarriorWupi>().transform;
        Transform icon = MapManager.instance.icons["0FFF"].transform.GetChild(0);
        camp.position += new Vector3(3f, 0f, 0f);
        // Just over a second lets the icon catch up with the moved camp.
        Engine.Seconds(1.1f);

        Assert.Equal(camp.position, icon.localPosition);
        // Moving the camp must not add a second signpost icon.
        Assert.Equal(new[] { "0FFF", "LubiaoMapUntagged_0" }, Tags());
    }

    [Fact]
    public void ACampShownAfterTheSignpostKeepsOneIconThatFollowsItAtTheMapsOffset()
    {
        Play.Level(1);
        GameObject camp = Object.FindObjectOfType<BarriorWupi>().gameObject;
        // The camp is hidden so the signpost's icon is made first, putting the camp's icon at
        // child 1.
        camp.SetActive(false);
        // The offset is static, so the finally block puts it back to zero for other tests.
        ProjectData.mapPositionInLocal = new Vector3(5f, 6f, 0f);
        try
        {
            Engine.Frame();
            camp.SetActive(true);
            MapManager.instance.ShowTheBirdEyes();
            Engine.Seconds(3.1f);

            Assert.Equal(new[] { "LubiaoMapUntagged_0", "0FFF" }, Tags());
            // A camp at p gets its icon at p + (5, 6, 0).
            Assert.Equal(camp.transform.position + ProjectData.mapPositionInLocal, MapManager.instance.icons["0FFF"].transform.GetChild(1).localPosition);
        }
        finally
        {
            ProjectData.mapPositionInLocal = Vector3.zero;
        }
    }
}
