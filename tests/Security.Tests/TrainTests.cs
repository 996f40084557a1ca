/*
 * Exercises the training level 13: its HUD, the task tip panel, the finishing of station tasks and
 * the arrow that points the way. Enter puts in a fresh PlayerDataManager holding the station and
 * order before loading, so each test starts from that spot with nothing left from another.
 * EnterRegistered finishes one task on top of that, so the tests that mark points done act on a
 * station whose points are in the map. Points reads TrainManager's private hashTransMap, the map
 * from point id to object that finishing rebuilds. Train, Data and Tip are shorthands for the
 * singletons the tests act on.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrainTests
{
    private static TrainManager Train => TrainManager.instance;

    private static PlayerDataManager Data => PlayerDataManager.instance;

    private static TrainTaskManager Tip => TrainTaskManager.instance;

    private static bool Active(string path) => Play.Find(path).activeSelf;

    /// <summary>
    /// Keys are point ids; after a finish their count must match StageGameData.map_trains for the
    /// new station.
    /// </summary>
    private static Dictionary<int, GameObject> Points() =>
        (Dictionary<int, GameObject>)typeof(TrainManager).GetField("hashTransMap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Train);

    /// <summary>Enters the training level at the station and order given, with an empty bag.</summary>
    private static void Enter(int start = 0, int order = 0)
    {
        // The level reads these values on load, so the instance must be swapped before Play.Level.
        PlayerDataManager.instance = new PlayerDataManager { trainStart = start, trainStartOrder = order };
        Play.Level(13);
        Engine.Frame();
    }

    /// <summary>Enters at the station before and finishes its task, so the station's points are registered.</summary>
    private static void EnterRegistered(int start, int order)
    {
        Enter(start, order);
        Train.FinishTheTask();
    }

    [Fact]
    public void TrainBtnEntersTheTrainingLevelWithItsHudAndTheArrowHidden()
    {
        Play.Home();
        Play.Do("click trainBtn");
        // Two seconds after the click are captured so any logged exception fails the test.
        string log = Play.Output(() => Engine.Seconds(2));
        string screen = Play.Screen();

        Assert.DoesNotContain("Exception", log);
        Assert.Equal(1, Play.Scene);
        Assert.Equal(13, GameData.gameLevel);
        Assert.Contains("Canvas/trainHud/buildToolBtn: [image]", screen);
        Assert.Contains("Canvas/trainHud/peopleStatusBtn: [image]", screen);
        // The train starts at (0, -9, 96.42), the same place a finished task returns it to.
        Assert.Contains("train: [sprite] (0.00, -9.00, 96.42)", screen);
        Assert.Contains("TrainPointOut1/Points/point30020: [sprite]", screen);
        // No move button is drawn at the start.
        Assert.DoesNotContain("moveBtn", screen);
        Assert.False(Train.arrowPoint.gameObject.activeSelf);
        // Start aimed the arrow from the train to its place below: atan2(-3, 0.5).
        Assert.Equal(279.46f, Train.arrowPoint.eulerAngles.z, 0.01f);
    }

    [Fact]
    public void ATextTipHidesAfterEightSecondsANewTextRestartsTheWaitAndNullHidesAtOnce()
    {
        Enter();
        // A new text five seconds in restarts the eight-second wait, so at ten seconds the second
        // text still shows and 3.1 more takes it past its own eight.
        Tip.ShowText("Pick up three stones.");
        Engine.Seconds(5);
        Tip.ShowText("Gather two leaves by the river.");
        Engine.Seconds(5);

        Assert.Contains("Canvas/trainTaskTip/trainTaskText: Gather two leaves by the river.", Play.Screen());
        Engine.Seconds(3.1f);
        Assert.False(Active("trainTaskTip"));

        Tip.ShowText("Bake a biscuit.");
        // Null hides the tip at once, with no wait.
        Tip.ShowText(null);
        Assert.False(Active("trainTaskTip"));
    }

    [Fact]
    public void AMaterialsNameShowsInTheTaskTip()
    {
        Enter();
        CailiaoItem row = Play.Find("cailiaoRow").GetComponent<CailiaoItem>();
        // With an empty bag the looked-up key carries 0 of the 2 stones asked.
        row.SetCailiaoEnable(Wuping.Stone, 2);
        row.ShowWupingName();

        Assert.True(Active("trainTaskTip"));
        Assert.Equal(LanguagesManager.Instance.GetValueByKey("Stone_NotEnough_0/2"), Tip.text.text);
    }

    [Theory]
    [InlineData(265, 0f)]
    [InlineData(266, 500.08f)]
    [InlineData(300, 564f)]
    public void TextsOf266CharactersOrMoreWidenThePanelAndEveryTextGrowsItToFullHeight(int length, float width)
    {
        Enter();
        // At 265 characters the width stays 0; 266 gives 500.08 and 300 gives 564, each extra
        // character adding 63.92 / 34 = 1.88.
        Tip.ShowText(new string('a', length));

        Assert.Equal(width, Tip.backRect.sizeDelta.x, 0.01f);
        // After about two seconds the height has grown to 130 and the text sits at y 20, whatever
        // the width.
        Engine.Seconds(2.1f);
        Assert.Equal(new Vector2(width, 130f), Tip.backRect.sizeDelta);
        Assert.Equal(20f, Tip.textTran.localPosition.y);
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(2, true)]
    public void APictureTipReplacesTheTextAndClosingTip1AloneClearsThePictureBookTask(int picture, bool stillOpen)
    {
        Enter();
        // PICTURE_BOOK is enabled first so closing can show whether it was cleared.
        Data.enableTasks.Add(TaskType.PICTURE_BOOK);
        Tip.ShowText("Pick up three stones.");
        if (picture == 1)
        {
            Tip.ShowTipImage1();
        }
        else
        {
            Tip.ShowTipImage2();
        }
        // Two seconds let the panel reach its full 130 height with the picture in place of the
        // text back.
        Engine.Seconds(2);

        Assert.True(Active("tipImage" + picture));
        Assert.False(Active("trainTaskBack"));
        Assert.Equal(130f, Tip.backRect.sizeDelta.y, 0.01f);
        Play.Do("click tipImage" + picture + "CloseBtn");
        Assert.False(Active("trainTaskTip"));
        // Only tipImage1's close button removes PICTURE_BOOK; tipImage2's leaves it set.
        Assert.Equal(stillOpen, Data.enableTasks.Contains(TaskType.PICTURE_BOOK));
    }

    [Theory]
    [InlineData(0, "moveBtn")]
    [InlineData(2, "shopNewsRed")]
    [InlineData(3, null)]
    public void ADonePointShowsTheNextTaskByItsTypeAndIdsOfZeroOrLessDoNothing(int station, string shown)
    {
        Enter(station);
        // Station 0 brings the move button with the tutorial hand on it, station 2 the shop red
        // dot and station 3 neither, and the tip text stays empty in all three.
        Train.RemoveTranPoint(0);

        Assert.Equal(shown == "moveBtn", Active("moveBtn"));
        Assert.Equal(shown == "moveBtn", Active("tutorialHand"));
        Assert.Equal(shown == "shopNewsRed", Active("shopNewsRed"));
        Assert.Equal("", Tip.text.text);
        if (shown == "moveBtn")
        {
            Assert.Equal(Play.Find("moveBtn").transform.position, Play.Find("tutorialHand").transform.position);
        }
    }

    [Fact]
    public void ATipTaskShowsItsTipAtOnceAndTheFinishTipAfterItsDelayCountingTheTasksDone()
    {
        EnterRegistered(0, 0);
        // Three of item 30020 are put in hand, the id of the station's point30020.
        Data.handThings[30020] = 3;
        // The tip text shows at once, while the finish tip waits two seconds.
        Train.RemoveTranPoint(0);

        Assert.Equal("Pick up three stones.", Tip.text.text);
        Engine.Seconds(1.9f);
        Assert.False(Active("taskFinishTip"));
        string log = Play.Output(() => Engine.Seconds(0.2f));
        Assert.DoesNotContain("Exception", log);
        Assert.Equal("Stones and leaves", Play.Text("taskFinishText"));
        // The finish tip counts 4 tasks done.
        Assert.Equal("4", Play.Text("taskFinishSum"));
        Assert.True(Active("taskFinishReward"));
        // The river appears 0.6 seconds after the finish tip.
        Engine.Seconds(0.6f);
        Assert.True(Active("river"));

        // Closing the finish tip moves the order from 0 to 1.
        Play.Do("click taskFinishBtn");
        Assert.False(Active("taskFinishTip"));
        Assert.Equal(1, Data.trainStartOrder);
    }

    [Fact]
    public void AStationWithAPointMissingShowsNoFinishTip()
    {
        EnterRegistered(0, 0);
        // Marking point 30020 done gives the tip text, but no finish tip follows even after three
        // seconds.
        Train.RemoveTranPoint(30020);
        Engine.Seconds(3);

        Assert.Equal("Pick up three stones.", Tip.text.text);
        Assert.False(Active("taskFinishTip"));
    }

    [Theory]
    [InlineData(false, 2f)]
    [InlineData(true, 1f)]
    public void TheTipsDelayIsClippedToTheTrainShowWindow(bool show, float delay)
    {
        EnterRegistered(0, 0);
        PlayController.instance.trainShow = show;
        // With trainShow on and the stay beginning at 6, the delay drops from 2 to 1 second; with
        // it off the full 2 is kept.
        Data.trainStayBegin = 6f;
        Train.RemoveTranPoint(0);
        PlayController.instance.stopTrainAnim();

        // The tip is checked 0.1 seconds before and after the expected delay.
        Engine.Seconds(delay - 0.1f);
        Assert.False(Active("taskFinishTip"));
        Engine.Seconds(0.2f);
        Assert.True(Active("taskFinishTip"));
    }

    [Theory]
    [InlineData(2, 0, 0f)]
    [InlineData(5, 0, 0f)]
    [InlineData(59, 1, 0f)]
    [InlineData(66, 0, 0f)]
    [InlineData(-9, 3, 0.001f)]
    [InlineData(-99, 3, 0.01f)]
    [InlineData(2, 1, 1f)]
    [InlineData(5, 1, 3f)]
    public void GetTrainTimeBetWaitsTheStationsTimeButInItsZeroCases(int start, int order, float bet)
    {
        // GetTrainTimeBet is static, so no level is loaded; order 0 at stations 2 and 5, station
        // 59 at order 1 and station 66 give 0, while the negative stations give small waits.
        Assert.Equal(bet, TrainUtil.GetTrainTimeBet(start, order));
    }

    [Theory]
    [InlineData(0, 0, 1, 0)]
    [InlineData(1, 0, 1, 1)]
    [InlineData(1, 1, 2, 0)]
    [InlineData(4, 0, 5, 0)]
    [InlineData(7, 0, 8, 0)]
    [InlineData(8, 0, 8, 0)]
    public void FinishingATaskAdvancesTheOrderOrJumpsToTheNextBoundaryAndAMinusOneStationKeepsIt(int start, int order, int nextStart, int nextOrder)
    {
        Enter(start, order);
        // The train is moved off so the check below shows that finishing puts it back.
        Train.transform.position = new Vector3(5f, 5f, 5f);
        string log = Play.Output(Train.FinishTheTask);

        Assert.Equal(nextStart, Data.trainStart);
        Assert.Equal(nextOrder, Data.trainStartOrder);
        // The linkTrack line is logged only when the station is below 5 and actually changes.
        Assert.Equal(start < 5 && nextStart != start, log.Contains("linkTrack 41423986: 5"));
        Assert.Equal(new Vector3(0f, -9f, 96.42f), Train.transform.position);
        // After a finish the camera sits 10 behind the train on z.
        Assert.True(Vector3.Distance(new Vector3(0f, -9f, 86.42f), Camera.main.transform.position) < 0.001f);
        // The point map is rebuilt for the new station.
        Assert.Equal(StageGameData.map_trains[nextStart].Length, Points().Count);
    }

    [Fact]
    public void FinishingReplacesTheOldPointsAndAOneTaskStationHidesTheMoveAndMapButtons()
    {
        EnterRegistered(1, 1);
        // A point object from before the finish is kept to show that it is destroyed.
        GameObject box = Points()[10134];
        Assert.True(Active("smallMapBtn"));
        Train.FinishTheTask();
        // One frame lets the destroy take effect, after which Unity's overloaded == reports the
        // object as null.
        Engine.Frame();

        Assert.True(box == null);
        // The new points are -5 and 30015 in that order, and with only one task the move and map
        // buttons are hidden.
        Assert.Equal(new[] { -5, 30015 }, Points().Keys);
        Assert.False(Active("moveBtn"));
        Assert.False(Active("smallMapBtn"));
        Assert.False(Active("bigMapBtn"));
    }

    [Theory]
    [InlineData(4, 0, 2)]
    [InlineData(5, 0, 0)]
    [InlineData(5, 1, 1)]
    public void TheFloorTreePointShowsTheLicoriceOfTasks65And66AndTheThirdForOthers(int start, int order, int gancao)
    {
        // Station 4 order 0 shows gancaos[2], and station 5 orders 0 and 1 show gancaos[0] and
        // gancaos[1].
        EnterRegistered(start, order);

        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(i == gancao, Train.gancaos[i].gameObject.activeSelf);
        }
        Assert.Same(Train.gancaos[gancao].gameObject, part.gangcao);
        // The floor tree point takes the local position of point0 under TrainPointOut5.
        Assert.Equal(Train.floorTreePoint.localPosition, Play.Find("TrainPointOut5/Points/point0").transform.localPosition);
    }

    [Fact]
    public void ManyPointsAimTheArrowAtTheMeanOfTheirPlaces()
    {
        Enter();
        // With the arrow at the origin, the floor tree's place is not asked.
        Train.transform.position = new Vector3(-0.5f, 3f, 0f);
        // Two points at x 2 and x 8 average to x 5.
        Transform[] points = { Point(2f), Point(8f) };
        // CountManyTargetVe3 is private, so it is called by reflection.
        var aim = (Vector3)typeof(TrainManager).GetMethod("CountManyTargetVe3", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Train, new object[] { points });

        Assert.Equal(new Vector3(5f, 0f, 0f), aim);
    }

    private static Transform Point(float x)
    {
        GameObject point = new GameObject("nest");
        // Each stub carries a WupingItem with id -5, an id also found among the point keys in the
        // finishing test.
        point.AddComponent<WupingItem>().id = -5;
        point.transform.position = new Vector3(x, 0f, 0f);
        return point.transform;
    }
}
