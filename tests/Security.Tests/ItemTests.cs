/*
 * Drives whole levels through the Play and Engine helpers and checks how placed things behave:
 * chests, built traps, soil plots, barriers, fences, signposts, storage, gourds and things
 * drifting in water. Each test starts with Level, which empties the bag and enters a level. It
 * then moves door1, the player, with StandAt or the joystick, presses named controls with Play.Do
 * and steps time with Engine.Seconds or Engine.Frame before asserting on scene objects, the toast
 * text and bag counts. Bag and Give both go through the shared PlayerDataManager instance, and
 * Field reads private state by reflection. Two theories clear the static time, night and assistant
 * values they set before they assert.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ItemTests
{
    /// <summary>
    /// Returns an active scene object of type T, or null when none is left, which is how several
    /// tests check that a thing was recycled.
    /// </summary>
    private static T Thing<T>() where T : Component => Object.FindObjectOfType<T>();

    /// <summary>
    /// Looks the field up by name on the runtime type, public or not, instance fields only; an
    /// unknown name makes GetField return null and the call throw, and a wrong T makes the cast
    /// throw.
    /// </summary>
    private static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

    /// <summary>
    /// The tests treat hasBuildWuping's result as the count of that item id in the bag, comparing
    /// it with exact numbers such as 0, 2 or 14.
    /// </summary>
    private static int Bag(int id) => PlayerDataManager.instance.hasBuildWuping(id);

    private static int Bag(Wuping wp) => Bag(wp.id);

    /// <summary>
    /// Adds num of the item id to the bag; tests use it to supply materials, bait and gems before
    /// pressing a control.
    /// </summary>
    private static void Give(int id, int num) => PlayerDataManager.instance.ChangeThing(id, num);

    /// <summary>
    /// Empty while the toast object is hidden, so an assert on Toast only matches a message that is
    /// on screen at that moment.
    /// </summary>
    private static string Toast => Play.Find("toast").activeSelf ? Play.Text("toast") : "";

    /// <summary>Enters the level with an empty bag and runs past its opening curtain.</summary>
    private static void Level(int level = 2)
    {
        // Clearing the hand things first makes later counts start from zero, which is why a fresh
        // build row reads 0/2.
        PlayerDataManager.instance.handThings.Clear();
        Play.Level(level);
        // Six seconds is the time after which LevelTests finds the curtain gone and the game
        // running.
        Engine.Seconds(6);
    }

    /// <summary>Puts the player on the thing and runs the step that follows.</summary>
    private static void StandAt(Component thing, float dx = 0f)
    {
        // The dx offset lets a theory stand the player a set distance along x from the thing, for
        // example 8.5 units in the catch-range rows; the single frame lets the game react to the
        // new position.
        GameManager.instance.door1.transform.position = thing.transform.position + new Vector3(dx, 0f, 0f);
        Engine.Frame();
    }

    [Fact]
    public void TheChestOpensSixSecondsAfterItsButtonAndTheBoxIsCountedAndGone()
    {
        Level();
        StandAt(Thing<BaoxiangWupi>());
        // Standing on the chest must show its open button and the open tip.
        Assert.Contains("baoxiang/buttons/OpenBaoxiang", Play.Screen());
        Assert.True(Play.Find("openTip").activeSelf);

        Play.Do("click OpenBaoxiang");
        // The open object is still hidden at 5.9 seconds and shown at 6.0, which pins the chest's
        // delay to six seconds after the click.
        Engine.Seconds(5.9f);
        Assert.False(Play.Find("baoxiang/openObj").activeSelf);
        Engine.Seconds(0.1f);
        Assert.True(Play.Find("baoxiang/openObj").activeSelf);
        // The first item is read before it is taken; taking it is free and puts exactly one of its
        // stored item in the bag.
        HandWupingItem first = Play.Find("baoxiangPop").GetComponent<BaoxiangManager>().items[0];
        Play.Do("click GetOneWuping");
        Assert.Equal(1, Bag(first.storeWuping));
        HandWupingItem second = Play.Find("baoxiangPop").GetComponent<BaoxiangManager>().items[1];
        int before = Bag(second.storeWuping);
        // Taking the second item must play an interstitial ad to its end, as the captured output
        // shows, and only then add one of its item.
        Assert.Contains("Unity Ads: InterstitialVideo plays to its end", Play.Output(() => Play.Do("click GetOneWuping")));
        Assert.Equal(before + 1, Bag(second.storeWuping));

        // GetValueOrDefault gives 0 when no box has been counted yet, so the later assert expects
        // 1 in that case.
        int boxes = CommDataController.instance.amounts.GetValueOrDefault(ItemType.Box);
        StandAt(Thing<BaseBoxWupi>());
        Play.Do("click GetBoxUp");
        // After 0.2 seconds the box must be gone from the scene and the Box amount one higher than
        // before.
        Engine.Seconds(0.2f);
        Assert.Null(Thing<BaseBoxWupi>());
        Assert.Equal(boxes + 1, CommDataController.instance.amounts[ItemType.Box]);
    }

    /// <summary>Gives a small bird trap's materials and builds one from the build menu.</summary>
    private static void BuildSmallBirdTrap()
    {
        // Two Install and one Stone are exactly what the small bird trap needs, the 2/2 the build
        // test shows; the clicks then open the build menu, its third list and the trap, and start
        // building.
        Give(Wuping.Install.id, 2);
        Give(Wuping.Stone.id, 1);
        Play.Do("click ShowBigMenuBox");
        Play.Do("click ShowBox3List");
        Play.Do("click SmallBirdTrap");
        Play.Do("click StartBuild");
    }

    [Fact]
    public void TheBuildMenuShowsMaterialsRefusesWhenShortAndPutsATrapBesideThePlayerOnTheThirdTryWhereItStaysOrCancels()
    {
        Level();
        Play.Do("click ShowBigMenuBox");
        Play.Do("click ShowBox3List");
        Play.Do("click SmallBirdTrap");
        // With an empty bag the first material row reads 0/2, and starting is refused with a
        // toast, so only the level's own trap exists.
        Assert.Equal("0/2", Play.Text("cailiao0/cailiaoNum"));
        Play.Do("click StartBuild");
        Assert.Equal("Not enough materials.", Toast);
        Assert.Single(Object.FindObjectsOfType<BaseTrapWupi>());

        Give(Wuping.Install.id, 2);
        Give(Wuping.Stone.id, 1);
        // South of the start, away from the water and from the map's things at height 0.
        GameManager.instance.door1.transform.position += new Vector3(0f, 0f, -5f);
        // Clicking the trap again refreshes its rows, which now read 2/2 after Give.
        Play.Do("click SmallBirdTrap");
        Assert.Equal("2/2", Play.Text("cailiao0/cailiaoNum"));
        Play.Do("click StartBuild");
        // Starting spends both Install, and the new trap is the only one with isBuilding set.
        Assert.Equal(0, Bag(Wuping.Install));
        Transform built = Object.FindObjectsOfType<BaseTrapWupi>().Single(t => t.isBuilding).transform;
        Vector3 door = GameManager.instance.door1.transform.position;
        // The new trap is expected at the position made from door1's x plus one and its z, and it
        // is still there after being put.
        Assert.Equal(new Vector3(door.x + 1f, door.z, door.z), built.position);
        Engine.Seconds(1.5f);
        // After 1.5 seconds the trap's placement box must report that it can be put.
        Assert.True(built.GetComponentInChildren<ChildBoxInput>().IfCanPut());
        Play.Do("click SurePutBuild");
        // Two confirm clicks leave the put buttons shown; only the third hides them.
        Play.Do("click SurePutBuild");
        Assert.True(Play.Find("putButtons").activeSelf);
        Play.Do("click SurePutBuild");
        Assert.False(Play.Find("putButtons").activeSelf);
        Engine.Seconds(0.5f);
        Assert.Equal(new Vector3(door.x + 1f, door.z, door.z), built.position);

        // A second trap whose build is cancelled disappears, leaving the level's trap and the
        // placed one, and gives back its 2 Install and 1 Stone.
        BuildSmallBirdTrap();
        Play.Do("click CancelPutBuild");
        Engine.Frame();
        Assert.Equal(2, Object.FindObjectsOfType<BaseTrapWupi>().Length);
        Assert.Equal((2, 1), (Bag(Wuping.Install), Bag(Wuping.Stone)));
    }

    [Fact]
    public void ATrapBuiltOverTheWaterStandsBesideThePlayerWithItsBoxDimmedAndIsPutThere()
    {
        Level(3);
        // Sixty-one units to +z puts the player over level 3's water, where the test expects the
        // trap to be built.
        GameManager.instance.door1.transform.position += new Vector3(0f, 0f, 61f);
        BuildSmallBirdTrap();
        Transform built = Object.FindObjectsOfType<BaseTrapWupi>().Single(t => t.isBuilding).transform;
        Engine.Seconds(1.5f);

        // Over the water the trap stands at a fixed spot beside the player and its placement box
        // shows the dangerToHouse sprite.
        Assert.Equal(new Vector3(51f, 111f, 111f), built.position);
        Assert.Contains("trap/boxInput: [sprite dangerToHouse] (51.00, 111.00, 111.00)", Play.Screen());
        // As in the build test, the third confirm click puts it; a second later it has not moved.
        for (int i = 0; i < 3; i++) Play.Do("click SurePutBuild");
        Assert.False(Play.Find("putButtons").activeSelf);
        Engine.Seconds(1f);
        Assert.Equal(new Vector3(51f, 111f, 111f), built.position);
    }

    [Fact]
    public void TheLevelsTrapStaysWhereItStandsAsThePlayerWalksIntoIt()
    {
        Level();
        Transform trap = Thing<BaseTrapWupi>().transform;
        Vector3 stands = trap.position;
        // The joystick is pressed and dragged upward; the loop runs at most 500 frames and stops
        // once door1 is within 0.3 of the trap's z.
        Play.Do("press moveControl 100 100");
        Play.Do("drag moveControl 100 1000");
        for (int i = 0; i < 500 && GameManager.instance.door1.transform.position.z < stands.z - 0.3f; i++)
        {
            Engine.Frame();
        }
        Play.Do("release moveControl");
        Engine.Seconds(0.5f);

        // The trap must not be pushed: it keeps its position, the player ends within 0.5 of it,
        // and the trap's button is on screen.
        Assert.Equal(stands, trap.position);
        Assert.InRange(Vector3.Distance(GameManager.instance.door1.transform.position, stands), 0f, 0.5f);
        Assert.Contains("CaijiedWupi/trap/Button: [image]", Play.Screen());
    }

    [Fact]
    public void TheFloatingThingDriftsWithinItsWater()
    {
        Level(1);
        Engine.Seconds(30);
        Transform water = Play.Find("waterEntity").transform;
        Vector3 gap = Play.Find("waterThing").transform.position - water.position;
        // Each axis of the gap, doubled, must fit within the water's scale, so the thing stays
        // inside a box of that size round the water's centre; with a scale x of 4, |gap.x| may
        // reach 2.
        Assert.InRange(Mathf.Abs(gap.x) * 2f, 0f, water.localScale.x);
        Assert.InRange(Mathf.Abs(gap.y) * 2f, 0f, water.localScale.y);
        Assert.InRange(Mathf.Abs(gap.z) * 2f, 0f, water.localScale.z);
    }

    [Fact]
    public void AfterALongerRecipeAShorterAffordableOneIsMade()
    {
        Level(3);
        // Four Install are given, and the big bird trap is looked at before the bamboo box; the
        // box's second row is blank and its need marker hidden, so it needs a single material.
        Give(Wuping.Install.id, 4);
        Play.Do("click ShowBigMenuBox");
        Play.Do("click ShowBox3List");
        Play.Do("click BigBirdTrap");
        Play.Do("click ShowBox4List");
        Play.Do("click BambooBox");
        Assert.Equal("", Play.Text("cailiao1/cailiaoNum"));
        Assert.False(Play.Find("cailiao1/needCailiao").activeSelf);

        // Making the bamboo box spends three of the four Install, leaving one.
        Play.Do("click StartBuild");
        Assert.Equal("Made!", Toast);
        Assert.Equal(1, Bag(Wuping.Install));
    }

    [Fact]
    public void AMaterialRowShowsItsNameOrShortfallInTheTaskTipForEightSecondsAndAnEmptyRowNothing()
    {
        Level();
        Play.Do("click ShowBigMenuBox");
        Play.Do("click ShowBox3List");
        Play.Do("click SmallBirdTrap");
        // The fourth row is empty for this recipe, so clicking it shows no task tip.
        Play.Do("click cailiao3");
        Assert.False(Play.Find("trainTaskTip").activeSelf);

        Play.Do("click cailiao0");
        // A short row shows a NotEnough key with what is had and needed, here 0/2.
        Assert.Equal("Install_NotEnough_0/2", Play.Text("trainTaskText"));
        Give(Wuping.Install.id, 2);
        Play.Do("click SmallBirdTrap");
        Play.Do("click cailiao0");
        // Once the row is covered, reselecting the trap and clicking the row shows the localized
        // name from LangData instead.
        Assert.Equal(Events.Data.LangData.instance.GetStringByKey("Install"), Play.Text("trainTaskText"));
        // The tip is still shown at 7.9 seconds and hidden by 8.1, so it lasts eight seconds.
        Engine.Seconds(7.9f);
        Assert.True(Play.Find("trainTaskTip").activeSelf);
        Engine.Seconds(0.2f);
        Assert.False(Play.Find("trainTaskTip").activeSelf);
    }

    [Fact]
    public void TheTrapWantsBaitThenCatchesWithItsItemAndIsCollectedAndRecycled()
    {
        Level();
        // Pressing the trap's button without bait toasts a prompt and leaves hasYouer false.
        Play.Do("click Button");
        Assert.Equal("Make some bait first.", Toast);
        Assert.False(Field<bool>(Thing<BaseTrapWupi>(), "hasYouer"));

        // With three of item 374 in the bag the press loads the trap, and half a second later all
        // three are gone and two Sparrows are in the bag.
        Give(374, 3);
        Play.Do("click Button");
        Assert.True(Field<bool>(Thing<BaseTrapWupi>(), "hasYouer"));
        Engine.Seconds(0.5f);
        Assert.Equal(0, Bag(374));
        Assert.Equal(2, Bag(Wuping.Sparrow));
        Engine.Seconds(0.3f);
        // The catch marker then shows a distance of 32m.
        Assert.Contains("trapShowItem0/distanceText: 32m", Play.Screen());
        Engine.Seconds(5f);
        bool shownAgain = false;
        // Over the next 1250 frames the marker must not show again, even for one frame.
        for (int i = 0; i < 1250; i++)
        {
            Engine.Frame();
            shownAgain |= Play.Find("trapShowItem0").activeSelf;
        }
        Assert.False(shownAgain);

        // Collecting the catch shows brokenBtn; pressing it removes the trap and gives one or two
        // of item 372.
        Play.Do("click GetCatchThing");
        Assert.True(Play.Find("brokenBtn").activeSelf);
        Play.Do("click brokenBtn");
        Engine.Frame();
        Assert.Null(Thing<BaseTrapWupi>());
        Assert.InRange(Bag(372), 1, 2);
    }

    [Fact]
    public void AFinishedTrapLoadedFromASaveKeepsItsCatches()
    {
        Level();
        BaseTrapWupi trap = Thing<BaseTrapWupi>();
        // The save is taken from the live trap and edited to a finished trap holding two Sparrows,
        // then the trap is rebuilt from it.
        PlaceTrapSave save = (PlaceTrapSave)trap.GetPlaceSave();
        save.putFinish = true;
        save.wupings = new Dictionary<Wuping, int> { { Wuping.Sparrow, 2 } };
        trap.RebuildSaveData(save);
        Assert.True(Play.Find("trap/catch0").activeSelf);
        Play.Do("click GetCatchThing");
        Assert.Equal(2, Bag(Wuping.Sparrow));
    }

    [Theory]
    [InlineData(0.4f, 0f, true)]
    [InlineData(0.6f, 0f, false)]
    [InlineData(7.5f, 0.3f, true)]
    [InlineData(8.5f, 0.3f, false)]
    public void ATrapCatchesWithSomeoneWithinHalfAUnitAndThePlayerWithinEight(float player, float assistant, bool catches)
    {
        Level();
        BaseTrapWupi trap = Thing<BaseTrapWupi>();
        // An assistant name is added and an object of that name placed assistant units along x
        // from the trap; without one the player catches at 0.4 but not 0.6, and with one 0.3 away
        // the player may be at 7.5 but not 8.5.
        if (assistant > 0f)
        {
            Singleton<GameDate>.Instance.assistantNames.Add(AssistantName.laola);
            new GameObject("laola").transform.position = trap.transform.position + new Vector3(assistant, 0f, 0f);
        }
        StandAt(trap, player);
        // One Insect in the bag and a frame are what make the trap catch a Sparrow here.
        Give(Wuping.Insect.id, 1);
        Engine.Frame();
        // The static assistant list is cleared before the assert, since GameDate is a shared
        // singleton.
        Singleton<GameDate>.Instance.assistantNames.Clear();
        Assert.Equal(catches ? 1 : 0, Bag(Wuping.Sparrow));
    }

    [Fact]
    public void PressingTheSoilsButtonsCaresForItsPlantPicksCutsDigsAndPlantsAgain()
    {
        Level();
        NituWupi nitu = Thing<NituWupi>();
        // waterDay and healthDay are read first; water, worm and dung together add 10 and 140
        // after 1.1 seconds and hide the water and worm buttons.
        int water = Field<int>(nitu, "waterDay"), health = Field<int>(nitu, "healthDay");
        Play.Do("press waterBtn");
        Play.Do("press wormBtn");
        Play.Do("press shifeiBtn");
        Engine.Seconds(1.1f);
        Assert.Equal(water + 10, Field<int>(nitu, "waterDay"));
        Assert.Equal(health + 140, Field<int>(nitu, "healthDay"));
        Assert.False(Play.Find("waterBtn").activeSelf);
        Assert.False(Play.Find("wormBtn").activeSelf);
        // A second water press in the same state adds nothing.
        Play.Do("press waterBtn");
        Engine.Seconds(1.1f);
        Assert.Equal(water + 10, Field<int>(nitu, "waterDay"));

        // Picking drops an Agent carrying NituF0, which the player collects by standing on it.
        Play.Do("press caijiBtn");
        StandAt(Object.FindObjectsOfType<Agent>().Single(a => a.wuping == Wuping.NituF0));
        Assert.Equal(1, Bag(Wuping.NituF0));
        // The day is ended before cutting; afterwards at least one Agent's gangci is not
        // DUOBAOXIANG.
        Play.Do("click SetOverDay");
        Play.Do("press kanfaBtn");
        Assert.Contains(Object.FindObjectsOfType<Agent>(), a => a.gangci != Wuping.DUOBAOXIANG);

        Play.Do("press wajueBtn");
        Engine.Seconds(1.1f);
        // Digging sets plantState back to 1 and adds a second NituF0; planting then sets 2 and
        // shows the water button again.
        Assert.Equal((1, 2), (nitu.plantState, Bag(Wuping.NituF0)));
        Play.Do("press zhongzhiBtn");
        Engine.Seconds(1.1f);
        Assert.Equal(2, nitu.plantState);
        Assert.True(Play.Find("waterBtn").activeSelf);
    }

    [Fact]
    public void WithNoAdLoadedTheSoilsDungGivesNoHealth()
    {
        Level(5);
        NituWupi nitu = Thing<NituWupi>();
        int health = Field<int>(nitu, "healthDay");
        // Both ad handlers are replaced with Marooned versions before the dung press, and
        // healthDay must then stay unchanged.
        MyAdManager.instance.unityAds = new MaroonedUnityAds(1);
        MyAdManager.instance.topOnAds = new MaroonedTopOnAds(0);
        Play.Do("press shifeiBtn");
        Engine.Seconds(1.1f);

        Assert.Equal(health, Field<int>(nitu, "healthDay"));
    }

    [Theory]
    [InlineData(1, true, false)]
    [InlineData(2, false, true)]
    [InlineData(25, false, true)]
    [InlineData(26, false, false)]
    public void ASoilPlantsOnlyWhenEmptyAndIsDugOnlyWithAGrownPlant(int state, bool plants, bool digs)
    {
        Level();
        NituWupi nitu = Thing<NituWupi>();
        // Each row sets plantState, tries to plant, then restores the state and tries to dig:
        // state 1 plants and is not dug, states 2 to 25 are dug but not planted, and 26 neither.
        nitu.plantState = state;
        nitu.DoZhongzhi(Wuping.NituF0);
        Engine.Seconds(1.1f);
        Assert.Equal(plants, nitu.plantState != state);
        nitu.plantState = state;
        nitu.DoWajue();
        Engine.Seconds(1.1f);
        Assert.Equal(digs ? 1 : 0, Bag(Wuping.NituF0));
    }

    [Theory]
    [InlineData(false, 4, false, 15, 3)]
    [InlineData(false, 12, true, 17, 6)]
    [InlineData(false, 17, false, 15, 3)]
    [InlineData(true, 8, false, 2, 3)]
    [InlineData(true, 11, true, 5, 6)]
    [InlineData(true, 15, false, 2, 3)]
    public void DayAndNightAddWaterAndHealthDaysByTheHourAndRainDoublesHealth(bool night, int hour, bool rain, int water, int health)
    {
        Level();
        NituWupi nitu = Thing<NituWupi>();
        int water0 = Field<int>(nitu, "waterDay"), health0 = Field<int>(nitu, "healthDay");
        // The hour is set before the day ends, and isNight is set to the negation of night; a day
        // row at hour 12 in rain adds 17 water and 6 health, while hour 4 without rain adds 15 and
        // 3.
        RunTimeBack.timeData = hour;
        DayAndNight.isNight = !night;
        Play.Do(rain ? "click SetSmallRain" : "click SetSunDay");
        Play.Do("click SetOverDay");
        RunTimeBack.timeData = 0;
        DayAndNight.isNight = false;
        Assert.Equal((water0 + water, health0 + health), (Field<int>(nitu, "waterDay"), Field<int>(nitu, "healthDay")));
    }

    [Theory]
    [InlineData(9, false)]
    [InlineData(10, true)]
    public void TheBarrierIsUpgradedWithTenMaterials(int materials, bool upgraded)
    {
        Level();
        BarriorWupi barrier = Thing<BarriorWupi>();
        StandAt(barrier);
        // Nine Install leave the upgrade object hidden and the bag untouched; ten show it and
        // spend all ten.
        Give(Wuping.Install.id, materials);
        Play.Do("click UpdateBarr");
        Assert.Equal(upgraded, Play.Find("barrior/updateObj").activeSelf);
        Assert.Equal(upgraded ? 0 : materials, Bag(Wuping.Install));
    }

    [Fact]
    public void TheBarriersFoodGrowsWithTheHoursUpTo480()
    {
        Level();
        BarriorWupi barrier = Thing<BarriorWupi>();
        // currentFood is set by reflection to 478; three more days must leave it at exactly 480.
        barrier.GetType().GetField("currentFood", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(barrier, 478);
        GameManager.instance.dayCount += 3;
        Engine.Seconds(0.1f);
        Assert.Equal(480, Field<int>(barrier, "currentFood"));
    }

    [Fact]
    public void ABarrierLoadedFromASaveWhereItStoodStandsAgain()
    {
        Level();
        BarriorWupi barrier = Thing<BarriorWupi>();
        StandAt(barrier);
        // The save is captured before HuishouBarr recycles the barrier, and rebuilding from it
        // must give barrState 0.
        PlaceSave save = barrier.GetPlaceSave();
        Play.Do("click HuishouBarr");
        barrier.RebuildSaveData(save);
        Assert.Equal(0, barrier.GetPlaceSave().barrState);
    }

    [Fact]
    public void TheFenceCountsEnemiesAndBreaksTheSignpostStopsABladeAndBothRecycle()
    {
        Level();
        ShanlanWupi fence = Thing<ShanlanWupi>();
        // Day 6 is set before ReadyToPut; each enemy at the fence raises checkPutDay by one, and
        // the fifth shows brokenObj.
        GameManager.instance.dayCount = 6;
        fence.ReadyToPut();
        for (int i = 1; i <= 5; i++)
        {
            // An enemy is built from a collider on the EnemyCollider layer, a Rigidbody and a
            // BaseMonster, placed on the fence.
            GameObject enemy = new GameObject("enemy") { layer = LayerMask.NameToLayer("EnemyCollider") };
            enemy.AddComponent<BoxCollider>();
            enemy.AddComponent<Rigidbody>();
            enemy.AddComponent<BaseMonster>();
            enemy.transform.position = fence.transform.position;
            Engine.Frame();
            Assert.Equal((i, i == 5), (Field<int>(fence, "checkPutDay"), Play.Find("shanlan/brokenObj").activeSelf));
        }

        LubiaoWupi post = Thing<LubiaoWupi>();
        // The signpost's stop speeds start as 0.0167, 0, 0.0167; with snow set, a fresh HomePlace
        // and day 7, the first two values swap.
        Assert.Equal(new[] { 0.0167f, 0f, 0.0167f }, post.windSpeeds.Select(w => w.stopSpeed));
        post.GetComponent<HomeItem>().placeParams = new HomePlace();
        post.GetComponent<HomeItem>().isSnow = true;
        GameManager.instance.dayCount = 7;
        Engine.Frame();
        Assert.Equal(new[] { 0f, 0.0167f, 0.0167f }, post.windSpeeds.Select(w => w.stopSpeed));
        // Recycling both removes them and together adds four Install.
        Play.Do("click HuishouShanlan");
        Play.Do("click HuishouLubiao");
        Engine.Frame();
        Assert.Null(Thing<ShanlanWupi>());
        Assert.Null(Thing<LubiaoWupi>());
        Assert.Equal(4, Bag(Wuping.Install));
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void AFenceLoadsBrokenOnlyFromASaveWhereItWasBroken(int isEnd, bool broken)
    {
        Level();
        ShanlanWupi fence = Thing<ShanlanWupi>();
        PlaceSave save = fence.GetPlaceSave();
        // isEnd 1 makes the fence load broken, 0 leaves it whole.
        save.isEnd = isEnd;
        fence.RebuildSaveData(save);
        Assert.Equal(broken, Play.Find("shanlan/brokenObj").activeSelf);
    }

    [Fact]
    public void TheStorageShowsFreeOfMaxStoresUntilFullTakesBackAndDropsAfterConfirming()
    {
        Level();
        Give(Wuping.Stone.id, 12);
        BaseStoreYingdiWupi store = Thing<BaseStoreYingdiWupi>();
        StandAt(store);
        Play.Do("click OpenStoreList");
        // With twelve Stone given the store reads 10/10; the food view hides Stone, and in the
        // other view eleven clicks store only ten, leaving two in the bag and the full toast.
        Assert.Equal("10/10", Play.Text("storeNumText"));
        Play.Do("click lookShiwuBtn");
        Assert.False(Play.Find("Stone").activeSelf);
        Play.Do("click lookOtherBtn");
        for (int i = 0; i < 11; i++)
        {
            Play.Do("click Stone/btn");
        }
        Assert.Equal(10, store.storeWupings[Wuping.Stone.id]);
        Assert.Equal(2, Bag(Wuping.Stone));
        Assert.Equal("馆地里没有容纳新物品的位置了", Toast);

        // getBtn takes two back for 4 in the bag; dropping after confirming hides the store and
        // returns the other ten, for 14.
        Play.Do("click getBtn");
        Assert.Equal(4, Bag(Wuping.Stone));
        Play.Do("click dropBtn");
        Assert.True(Play.Find("sureBoard").activeSelf);
        Play.Do("click sureBtn");
        Assert.False(store.gameObject.activeSelf);
        Assert.Equal(14, Bag(Wuping.Stone));
    }

    [Fact]
    public void AfterTheStoragesDropIsCancelledAnotherConfirmationLeavesItStanding()
    {
        Level();
        Give(Wuping.Stone.id, 1);
        BaseStoreYingdiWupi store = Thing<BaseStoreYingdiWupi>();
        StandAt(store);
        Play.Do("click OpenStoreList");
        Play.Do("click lookOtherBtn");
        Play.Do("click Stone/btn");
        Play.Do("click dropBtn");
        Assert.True(Play.Find("sureBoard").activeSelf);
        Play.Do("click cancelBtn");
        // After a cancel the board is opened directly and confirmed, which closes it yet leaves
        // the store and its one Stone in place.
        SureOrNotManager.instance.OpenSureOrNot();
        Play.Do("click sureBtn");

        Assert.False(Play.Find("sureBoard").activeSelf);
        Assert.True(store.gameObject.activeSelf);
        Assert.Equal(1, store.storeWupings[Wuping.Stone.id]);
    }

    [Fact]
    public void TheGourdShownAgainKeepsOneMarkerTakesTheRightGemShakesAndSpeaksAndTheStandTakesAllGourds()
    {
        Level();
        // Showing the gourd again must keep a single SpriteRenderer on its eye.
        Thing<GreenHulu>().BeShow(Thing<GreenHulu>().transform.position, 1f, "greenHulu", 0, false);
        Assert.Single(Play.Find("greenHuluEye").GetComponents<SpriteRenderer>());
        StandAt(Thing<GreenHulu>());
        // Without the gem in the bag the put button stays hidden; the player steps five units away
        // and back after the gem is given.
        Assert.False(Play.Find("PutTheBaoshiOn").activeSelf);
        GameManager.instance.door1.transform.position += new Vector3(0f, 0f, 5f);
        Engine.Frame();
        Give((int)InItemId.橙宝石, 1);
        StandAt(Thing<GreenHulu>());
        Play.Do("click PutTheBaoshiOn");
        Assert.Equal(0, Bag((int)InItemId.橙宝石));
        // A TweenScale exists at 1.2 seconds and is gone by 2.2, then the gourd's toast shows.
        Engine.Seconds(1.2f);
        Assert.NotNull(Thing<TweenScale>());
        Engine.Seconds(1f);
        Assert.Null(Thing<TweenScale>());
        Assert.Equal("My gem is back!", Toast);

        // All four gourds are given; PutAllHuluOn takes them all, hides huluShanObj and sets every
        // window to 2, and collecting afterwards gives one 七彩葫芦 and removes the stand.
        foreach (InItemId hulu in new[] { InItemId.橙葫芦, InItemId.红葫芦, InItemId.紫葫芦, InItemId.紫色葫芦 })
        {
            Give((int)hulu, 1);
        }
        StandAt(Thing<HuluShanWupi>());
        Play.Do("click PutAllHuluOn");
        Assert.Equal(0, Singleton<GameIn>.Instance.CheckAllHuluNum());
        Assert.False(Play.Find("huluShanObj").activeSelf);
        Assert.Equal(new[] { 2, 2, 2, 2 }, Thing<HuluShanWupi>().windows);
        Engine.Seconds(1f);
        Play.Do("click CaijiEndHulu");
        Engine.Seconds(1.2f);
        Assert.Equal(1, Bag((int)InItemId.七彩葫芦));
        Assert.Null(Thing<HuluShanWupi>());
    }

    [Theory]
    [InlineData(false, 4f, 1f, -1.9f, 0.2f)]
    [InlineData(false, 4f, 0.2f, 1.9f, 0.02f)]
    [InlineData(false, 0.2f, 0.2f, 0f, 0f)]
    [InlineData(true, 4f, 0.2f, 1.9f, 0.02f)]
    public void AThingThatEntersWaterDriftsJustOnwardOrWhereThatIsOffTheSeaToItsFarEdgeOrCentre(bool plant, float scaleX, float scaleY, float toX, float toY)
    {
        Level(1);
        Transform water = Play.Find("waterEntity").transform;
        // Each row sets the water's x and y scale with z fixed at 80, and the thing starts at the
        // water's left edge; 4 by 1 drifts to -1.9, 0.2, 4 by 0.2 to 1.9, 0.02, 0.2 by 0.2 to the
        // centre, and a plant matches the non-plant.
        water.localScale = new Vector3(scaleX, scaleY, 80f);
        GameObject go = new GameObject("drift");
        go.transform.position = water.position - new Vector3(scaleX / 2f, 0f, 0f);
        go.AddComponent<BoxCollider>();
        go.AddComponent<Rigidbody>();
        Component thing = plant ? go.AddComponent<BaseWaterMoveCaijiWupi>() : go.AddComponent<BaseWaterMoveWupi>();
        // The plant kind gets a WupingPrefab on the same object before its first frame.
        if (plant)
        {
            ((BaseWaterMoveCaijiWupi)thing).wupingPrefab = go.AddComponent<WupingPrefab>();
        }
        Engine.Frame();
        // The targets are compared to three decimal places.
        Assert.Equal(water.position.x + toX, Field<float>(thing, "toX"), 3);
        Assert.Equal(water.position.y + toY, Field<float>(thing, "toY"), 3);
    }

    [Fact]
    public void ThePlacementBoxIsBlockedWhileInAnyZoneCountedByNameAndFiresSpeedUp()
    {
        Level(1);
        Transform water = Play.Find("waterEntity").transform;
        // A clone with the same name sits on the original, so the box overlaps two water zones.
        Object.Instantiate(water.gameObject).name = "waterEntity";
        GameObject go = new GameObject("placeBox");
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider>().isTrigger = true;
        go.AddComponent<Rigidbody>();
        ChildBoxInput box = go.AddComponent<ChildBoxInput>();
        go.transform.position = water.position;
        Engine.Seconds(2);
        // After two seconds in the water the box cannot be put and isGreen is true.
        Assert.False(box.IfCanPut());
        Assert.True(Field<bool>(box, "isGreen"));
        // Moving one zone away still blocks the box, since the clone still overlaps it.
        water.position += new Vector3(100f, 0f, 0f);
        Engine.Frame();
        Assert.False(box.IfCanPut());
        // Moving the box away from both zones frees it and clears isGreen.
        go.transform.position += new Vector3(0f, 0f, -100f);
        Engine.Seconds(2);
        Assert.True(box.IfCanPut());
        Assert.False(Field<bool>(box, "isGreen"));

        FireWupi fire = Thing<FireWupi>();
        // FastPlay(10) must leave the fire at playSpeed 2 and leftTime 50.
        FireManager.instance.FastPlay(10f);
        Assert.Equal((2f, 50f), (fire.playSpeed, fire.leftTime));
    }
}
