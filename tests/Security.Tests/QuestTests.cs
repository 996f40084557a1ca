/*
 * Drives hidden-quest entities on levels 1, 3 and 4 through the Play and Engine helpers, and
 * checks their buttons, timings, saved quest steps and server reports. Each test enters a level
 * with Level, which puts the quest steps into PlayerPrefs "arcTask" during start, switches level
 * and waits out the curtain. StandAt then moves the player's transform next to an entity and runs
 * a frame so its entry logic fires. Assertions read GlobalVariables, HideTaskSystem, object
 * activity and, when a test opens Play.Server, the reports in the server's data file. Many checks
 * bracket a timer by advancing just below and just past it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class QuestTests
{
    /// <summary>
    /// FindObjectOfType gives the first active component of that type, or null when none exists,
    /// which the new-save test relies on.
    /// </summary>
    private static T Thing<T>() where T : Component => UnityEngine.Object.FindObjectOfType<T>();

    /// <summary>
    /// door1 is the player object, so setting this position teleports the player.
    /// </summary>
    private static Transform Door1 => GameManager.instance.door1.transform;

    /// <summary>
    /// activeInHierarchy is false when the object or any of its parents is inactive.
    /// </summary>
    private static bool Active(string name) => Play.Find(name).activeInHierarchy;

    /// <summary>Enters the level with the quests' saved steps ("id:status,branch;...") and runs past its curtain.</summary>
    private static void Level(int level, string archive = "", Action saved = null)
    {
        // The archive is written inside the saved callback given to Play.Start, and the caller's
        // own setup runs after it in the same callback.
        Play.Start(saved: () =>
        {
            PlayerPrefs.SetString("arcTask", archive);
            saved?.Invoke();
        });
        // The level switch is only requested here; the next frame applies it and the six seconds
        // pass the curtain.
        DBManager.instance.ToLevel(level);
        Engine.Frame();
        Engine.Seconds(6);
    }

    /// <summary>Puts the player dx east of the thing and runs the step that follows.</summary>
    private static void StandAt(Component thing, float dx = 0f)
    {
        // Only x is offset, so dx 0 puts the player on the thing and dx 5 or 6 takes him off;
        // tests pair the two to leave and re-enter.
        Door1.position = thing.transform.position + new Vector3(dx, 0f, 0f);
        Engine.Frame();
    }

    /// <summary>
    /// The indexer throws for an absent id, so tests that expect no entry use ContainsKey or
    /// TryGetValue instead.
    /// </summary>
    private static ArchiveTask Arc(int id) => GlobalVariables.Instance.arcTaskDict[id];

    /// <summary>The server's reports of that path, one a line, as "field=value ...".</summary>
    private static string Reported(Server.GameServer server, string path) =>
        string.Join("\n", JsonDocument.Parse(File.ReadAllText(server.dataFile)).RootElement.GetProperty("questReports").EnumerateArray()
            .Where(r => r.GetProperty("path").GetString() == path)
            .Select(r => string.Join(" ", r.GetProperty("fields").EnumerateObject().Select(f => f.Name + "=" + f.Value.GetString()))));

    /// <summary>
    /// Quest 541 starts at status 1, branch 0. Saving sets status 0, branch 2, writes "541:0,2" to
    /// the archive and reports "p,541,0,2"; the body then reaches the stone within one second and
    /// the save button is back three seconds after the click.
    /// </summary>
    [Fact]
    public void TheStrandedTravellerIsSavedRunsToHisStoneAndThenToTheBuriedThing()
    {
        using var server = Play.Server();
        Level(1, "541:1,0");
        HideTaskChuansanjiaEnity traveller = Thing<HideTaskChuansanjiaEnity>();
        // The first child moves while the root stays put, so positions are checked on the child
        // against the root and the stone.
        Transform body = traveller.transform.GetChild(0);
        Assert.False(Active("saveBtn"));
        StandAt(traveller);
        Assert.True(Active("saveBtn"));

        Play.Do("click saveBtn");
        Assert.False(Active("saveBtn"));
        Assert.Equal((0, 2), (Arc(541).status, Arc(541).branchId));
        Assert.Contains("541:0,2", PlayerPrefs.GetString("arcTask"));
        Assert.Contains("data=p,541,0,2", Reported(server, "update_user"));
        Engine.Seconds(1);
        float stone = Play.Find("maroonedStone").transform.position.x;
        // A tolerance of five units either side of the stone's x.
        Assert.InRange(body.position.x, stone - 5f, stone + 5f);
        Engine.Seconds(2);
        Assert.True(Active("saveBtn"));

        Play.Do("click findStoneBtn");
        Engine.Seconds(1);
        Assert.True(Active("findThingWupi/ChuanSanjiaHideThing"));
        Assert.InRange(body.position.x, traveller.transform.position.x - 5f, traveller.transform.position.x + 5f);
        Engine.Seconds(2);
        // Six units east is outside the range where the save button is offered.
        StandAt(traveller, 6f);
        Assert.False(Active("saveBtn"));
    }

    [Fact]
    public void OnANewSaveTheTravellerIsNotOfferedAndNothingThrowsWhereHeWouldStand()
    {
        // No archive is passed, so the archive holds no step for 541.
        Level(1);
        // The offset is along z, so the player is moved sixty units in depth and the x used
        // elsewhere is unchanged.
        Vector3 spot = Door1.position + new Vector3(0f, 0f, 60f);
        string log = Play.Output(() =>
        {
            Door1.position = spot;
            Engine.Seconds(1);
        });

        Assert.Null(Thing<HideTaskChuansanjiaEnity>());
        Assert.DoesNotContain("Exception", log);
        Assert.False(GlobalVariables.Instance.arcTaskDict.ContainsKey(541));
    }

    /// <summary>Level 1's meerkat stone with the player in it, the traveller on it and the meerkat pinned at gap from him.</summary>
    private static HideTaskBociwanaCsjMiguanStoneWupi MeerkatStone(float gap)
    {
        // Level 1 with no archive; the stone's helpers are the two clones moved below.
        Level(1);
        var stone = Thing<HideTaskBociwanaCsjMiguanStoneWupi>();
        // The traveller clone is put on the stone's exact position.
        Play.Find("csjCangpaoshu(Clone)").transform.position = stone.transform.position;
        Transform meerkat = Play.Find("miguanCangpaoshu(Clone)").transform;
        // SetMustTarget takes a point in the meerkat's parent space, so the world point gap units
        // east of the stone is converted with InverseTransformPoint first.
        meerkat.GetComponent<HideTaskBociwanaMiguanFollow>().SetMustTarget(meerkat.parent.InverseTransformPoint(stone.transform.position + new Vector3(gap, 0f, 0f)));
        // Gives the meerkat time to settle before the player enters.
        Engine.Seconds(1.1f);
        StandAt(stone);
        return stone;
    }

    /// <summary>
    /// The stone counts as open once its box sprite stops rendering.
    /// </summary>
    private static bool StoneOpen => !Play.Find("stoneBoxSprite").GetComponent<SpriteRenderer>().enabled;

    /// <summary>
    /// With a 0.3 gap, the player leaves and re-enters after half a second, so the count restarts
    /// at the second entry: shut at 0.9 s, open at 1.1 s.
    /// </summary>
    [Fact]
    public void TheMeerkatStoneOpensAfterAnUnbrokenSecondOfAllThreeInsideAndItsWallReportsTask1Done()
    {
        using var server = Play.Server();
        var stone = MeerkatStone(0.3f);
        Engine.Seconds(0.5f);
        StandAt(stone, 5f);
        StandAt(stone);
        Engine.Seconds(0.9f);
        Assert.False(StoneOpen);
        Engine.Seconds(0.2f);
        Assert.True(StoneOpen);
        // Unity destroys objects at the end of the frame, so one frame passes before the clones
        // are checked for null.
        Engine.Frame();
        Assert.Null(GameObject.Find("csjCangpaoshu(Clone)"));
        Assert.Null(GameObject.Find("miguanCangpaoshu(Clone)"));
        Assert.Null(stone.GetComponent<Collider>());

        Play.Do("click openWallBtn");
        Assert.True(Active("hideTaskOpenWall/wallOpen"));
        Assert.False(Active("hideTaskOpenWall/wallClosed"));
        Assert.Equal(4, HideTaskSystem.instance.GetHideTaskData(1).status);
        // Opening the wall sets hidden task 1 to status 4 and queues a taskchange message on
        // channel 2, whose data is a JSON string nested in JSON, hence the double escapes.
        Assert.Contains("channel=2 name=taskchange data={\"1\":\"{\\\"id\\\":1,\\\"status\\\":4}\"}", Reported(server, "send_queue"));
    }

    [Fact]
    public void TheMeerkatStoneStaysShutWhileItsHelpersStandMoreThanHalfAUnitApart()
    {
        // Same setup as the opening test but with a 0.6 gap, and after two seconds the stone is
        // still shut.
        MeerkatStone(0.6f);
        Engine.Seconds(2f);
        Assert.False(StoneOpen);
    }

    /// <summary>
    /// Bag reads how many of the item the player holds from hasBuildWuping.
    /// </summary>
    private static int Bag(Wuping wp) => PlayerDataManager.instance.hasBuildWuping(wp.id);

    [Fact]
    public void TheDibaotianxingStoneGivesItsItemAndExperienceOnceAndBringsTheRoleWhile561IsOpen()
    {
        // Quest 561 is open at status 0, branch 0.
        Level(3, "561:0,0");
        var stone = Thing<HideTaskDibaotianxingStone>();
        int before = Bag(Wuping.Stone);
        StandAt(stone);
        // Entering adds three stones, shows a toast with the find and 20 experience, brings the
        // role and records the stone's wupiId.
        Assert.Equal(before + 3, Bag(Wuping.Stone));
        Assert.Contains("发现[-]dibaoStone", Play.Text("toast"));
        Assert.Contains("exp+20", Play.Text("toast"));
        Assert.True(Active("wuculeRole"));
        Assert.Contains(stone.wupiId, GlobalVariables.Instance.LevelUpSummary.wupiKeys);

        // Leaving and re-entering must not give the stones a second time.
        StandAt(stone, 5f);
        StandAt(stone);
        Assert.Equal(before + 3, Bag(Wuping.Stone));
    }

    /// <summary>
    /// Leaving after a second reports two steps, ends at status 0 and keeps home button 19; the
    /// scroll reports one step, sets status 2 and removes the button.
    /// </summary>
    [Theory]
    [InlineData(false, "p,571,0,1!p,571,0", 0)]
    [InlineData(true, "p,571,2,0", 2)]
    public void WithQuest571OpenTheTreePlaysTheChaseAndLeavingOrTheScrollSettlesIt(bool scroll, string report, int status)
    {
        using var server = Play.Server();
        Level(3, "571:0,0");
        var tree = Thing<HideTaskDibaotianxingTree>();
        StandAt(tree);
        Assert.True(Active("wuculeRole"));
        Assert.True(GlobalVariables.Instance.homeBtnDict.ContainsKey(19));
        Engine.Seconds(1f);

        if (scroll) Play.Do("click juanzhouBtn");
        else StandAt(tree, 5f);
        Assert.False(Active("wuculeRole"));
        Assert.False(Active("juanzhou"));
        Assert.Equal(status, Arc(571).status);
        Assert.Contains("data=" + report, Reported(server, "update_user"));
        // For the leave case !scroll is true, so button 19 must still be there; for the scroll
        // case it must be gone.
        Assert.Equal(!scroll, GlobalVariables.Instance.homeBtnDict.ContainsKey(19));
    }

    /// <summary>
    /// canMove on the player's PeoplePlayer shows whether input can move him.
    /// </summary>
    private static bool CanWalk => GameManager.instance.door1.GetComponent<PeoplePlayer>().canMove;

    [Fact]
    public void TheMagatamaLinesUpTheCastRevealsItsItemAndBringsTheHaimonvWhoseSceneHoldsThePlayerAndRecords631()
    {
        using var server = Play.Server();
        // No archive, so quest 631 has no entry until the scene ends.
        Level(3);
        var shrine = Thing<HideTaskGouyuShenkanWupi>();
        StandAt(shrine);
        Assert.True(GlobalVariables.Instance.homeBtnDict.ContainsKey(20));

        // Placing the magatama moves guofushiR to a fixed local position at once.
        Play.Do("click putGouyuBtn");
        Assert.Equal(new Vector3(1581f, 1112.5f, -93f), Play.Find("guofushiR").transform.localPosition);
        // isFound flips between 1.9 s and 2.1 s after the click, and hasFoundHideThingDict then
        // maps the shrine's wupiId to its thingId.
        Engine.Seconds(1.9f);
        Assert.False(shrine.isFound);
        Engine.Seconds(0.2f);
        Assert.True(shrine.isFound);
        Assert.Equal(shrine.thingId, GlobalVariables.Instance.hasFoundHideThingDict[shrine.wupiId]);
        // At 3.4 s the haimonv scene is running and the player cannot move.
        Engine.Seconds(1.3f);
        Assert.True(Active("haimonvDeath"));
        Assert.False(CanWalk);

        // At 7.6 s the player has been pulled to between zero and three units east of the mouse,
        // and 631 is still unrecorded.
        Engine.Seconds(4.2f);
        Assert.InRange(Door1.position.x - Play.Find("haimonvMouse").transform.position.x, 0f, 3f);
        Assert.False(GlobalVariables.Instance.arcTaskDict.ContainsKey(631));
        Assert.False(CanWalk);
        // At 8.0 s the scene ends: movement returns and 631 is recorded as status 0, branch 1 and
        // reported.
        Engine.Seconds(0.4f);
        Assert.True(CanWalk);
        Assert.False(Active("haimonvDeath"));
        Assert.Equal((0, 1), (Arc(631).status, Arc(631).branchId));
        Assert.Contains("data=p,631,0,1", Reported(server, "update_user"));
    }

    [Fact]
    public void TheShanjiaosButtonShowsOnEntryAndBreaksItsSeal()
    {
        Level(3);
        StandAt(Thing<HideTaskShanjiaoChaEnity>());
        Play.Do("click getShanjiaoBtn");
        // Two frames after the click the seal is gone, the angry state is shown and the button is
        // hidden.
        Engine.Frames(2);
        Assert.False(Active("fengyinObj"));
        Assert.True(Active("shanjiaoAngry"));
        Assert.False(Active("getShanjiaoBtn"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheSmallMagatamaIsOfferedOnlyWithEquipment755AndTakingItEnds611(bool equipped)
    {
        Level(3);
        // Equipment 755 must be set before entering, since the button is decided on entry.
        if (equipped) GlobalVariables.Instance.equipDict[755] = 1;
        StandAt(Thing<HideTaskXiaogouyuEnity>());
        Assert.Equal(equipped, Active("getSmallGouyuBtn"));
        // The click is made in both cases; only with 755 does 611 end at status 2.
        Play.Do("click getSmallGouyuBtn");
        Assert.Equal(equipped, GlobalVariables.Instance.arcTaskDict.TryGetValue(611, out ArchiveTask arc) && arc.status == 2);
    }

    /// <summary>
    /// The player's audio source, shared by the statue and zither tests.
    /// </summary>
    private static AudioSource PlayerSound => AudioManager.instance.playerSource;

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheOdinStatueTakesTheGemWithItem126DressedOrSendsThePlayerForItem19(bool dressed)
    {
        using var server = Play.Server();
        Level(4);
        if (dressed) GlobalVariables.Instance.equipDict[126] = 1;
        var statue = Thing<HideTaskOdinStatue>();
        StandAt(statue);
        // The sprite is hidden first so that a re-enabled sprite shows the statue's reaction.
        Play.Find("mofaPeople").GetComponent<SpriteRenderer>().enabled = false;
        // The player's x and the queue length are baselines for the push-back and the new
        // commands.
        float x = Door1.position.x;
        int queued = Singleton<CommandMgr>.Instance.pending.Count;

        Play.Do("click putBaoshiBtn");
        // At 0.4 s the gem is in the player's hand only when item 126 is worn.
        Engine.Seconds(0.4f);
        Assert.Equal(dressed, statue.baoshiObj.transform.parent == Singleton<XEntityMgr>.Instance.GetPlayer().presentation.HandRoot);
        // At 1.0 s the gem is back on the statue in both cases; only the worn case reports
        // HideEntity6 action 3, shows mofaPeople and plays the magic clip.
        Engine.Seconds(0.6f);
        Assert.Equal(dressed, Reported(server, "hide_task_event").Contains("entityType=HideEntity6 actionType=3"));
        Assert.Equal(dressed, Play.Find("mofaPeople").GetComponent<SpriteRenderer>().enabled);
        Assert.Same(statue.transform, statue.baoshiObj.transform.parent);
        Assert.Equal(dressed, PlayerSound.clip?.name == "YMG_Magica");
        // Without the item the player has been pushed more than 0.9 units west of where he stood.
        Assert.Equal(!dressed, Door1.position.x < x - 0.9f);
        // Skip limits the search to commands queued after the baseline, looking for a pickup of
        // uid 19.
        Assert.Equal(!dressed, Singleton<CommandMgr>.Instance.pending.Skip(queued).Any(c => c.command == "pickup" && c.uid == 19L));
    }

    [Fact]
    public void TheZitherTogglesItsSoundAndTheEndOfItsTuneGivesTheBrush()
    {
        using var server = Play.Server();
        Level(4);
        StandAt(Thing<HideTaskOdinLevel7SuqinEnity>());
        // The button toggles: the first click plays the zither clip and reports, the second stops
        // it.
        Play.Do("click playShuqinBtn");
        Assert.True(PlayerSound.isPlaying && PlayerSound.clip.name == "YMG_Shuqin");
        Assert.Contains("entityType=HideEntity6", Reported(server, "hide_task_event"));
        Play.Do("click playShuqinBtn");
        Assert.False(PlayerSound.isPlaying);

        // At 26 s the tune's button is gone and nothing is equipped yet; by 27.1 s the brush is
        // the only equipped item.
        Engine.Seconds(26f);
        Assert.False(Active("playShuqinBtn"));
        Assert.Empty(Singleton<XEntityMgr>.Instance.GetPlayer().ksmgr.equipped);
        Engine.Seconds(1.1f);
        Assert.Equal(new[] { "HideTask/Wupin_Kr/shuashaTask2" }, Singleton<XEntityMgr>.Instance.GetPlayer().ksmgr.equipped);
    }

    [Fact]
    public void TheLightingTaskLaysSignsAtTheHallsTargetsAndTheFifthSignOpensTheZitherStage()
    {
        Level(4);
        var hall = Thing<HideTaskOdinLevel7>();
        // The lighting task is added at runtime to the level's hall.
        var task = hall.gameObject.AddComponent<HideTaskOdinLevel7LightingTask>();
        Engine.Seconds(2.1f);
        // Enumerating a Transform yields its direct children, here the targets' world positions.
        var targets = hall.transform.Find("signTargets").Cast<Transform>().Select(t => t.position).ToList();
        // Signs are found by their row ID; after 2.1 s there are two, each placed at one of the
        // targets.
        var signs = UnityEngine.Object.FindObjectsOfType<XObjectEntity>().Where(e => e.row?.ID == 12022).ToList();
        Assert.Equal(2, signs.Count);
        Assert.All(signs, s => Assert.Contains(s.transform.position, targets));

        // Five signs are added directly.
        for (int i = 0; i < 5; i++)
        {
            task.AddSign();
        }
        Engine.Frame();
        // One frame later every sign slot is shown, the hall's doingNum is 3, its sign renderer is
        // on and the task has removed itself.
        Assert.All(hall.transform.Find("signObj").Cast<Transform>(), c => Assert.True(c.gameObject.activeSelf));
        Assert.Equal(3, hall.doingNum);
        Assert.True(hall.signRender.enabled);
        Assert.Null(hall.GetComponent<HideTaskOdinLevel7LightingTask>());
    }

    [Fact]
    public void TheGhostsSoundFadesInWhenItComesToRest()
    {
        // Play.Start without a level, so the ghost is the only quest entity.
        Play.Start();
        var ghost = Placeholder.Fill(new GameObject("ghost").AddComponent<HideTaskOdinLevel6GhostEnity>());
        ghost.InitPosition();
        // Three seconds after InitPosition the ghost's source holds its arrival clip at full
        // volume.
        Engine.Seconds(3f);

        Assert.Same(ghost.ghostComeClip, ghost.ghostAudio.clip);
        Assert.Equal(1f, ghost.ghostAudio.volume);
    }

    [Fact]
    public void TheGraveReportsHideEntity4OnTheFirstEntryOnly()
    {
        using var server = Play.Server();
        Level(4);
        var grave = Thing<HideTaskOldmanFengmuWupi>();
        // Enter, leave and re-enter; Reported must return exactly one line, so the second entry
        // sends nothing.
        StandAt(grave);
        StandAt(grave, 5f);
        StandAt(grave);
        Assert.Equal("entityType=HideEntity4 actionType=3", Reported(server, "hide_task_event"));
    }

    [Fact]
    public void TheBirdTouchedFallsFromItsTreeAndSpeaksOnceItHasLeftThePlayer()
    {
        Level(4);
        var bird = Thing<HideTaskChibaOnTreeWupi>();
        float y = bird.transform.position.y;
        // At touch the bird is unparented from its tree and marked Done.
        StandAt(bird);
        Assert.Null(bird.transform.parent);
        Assert.Equal(XEntityStatue.eWupingStatus.Done, bird.MyState);
        // The floor bird shows between 1.4 s and 1.7 s, by then more than ten units below where it
        // sat.
        Engine.Seconds(1.4f);
        Assert.False(Active("chibaFloor"));
        Engine.Seconds(0.3f);
        Assert.True(Active("chibaFloor"));
        Assert.True(bird.transform.position.y < y - 10f);
        // The speech bubble is on screen one second later.
        Engine.Seconds(1f);
        Assert.Contains("entity12017/bubble: bubble_73783", Play.Screen());
    }

    [Fact]
    public void TheBirdSpeaksOnceWhenThePlayersRoomEndsWestOfIt()
    {
        Level(4);
        var bird = Thing<HideTaskChibaOnTreeWupi>();
        // The player is put sixteen units west of the bird.
        StandAt(bird, -16f);
        // The bubble is absent at 1.7 s and present once at 1.9 s.
        Engine.Seconds(1.7f);
        Assert.DoesNotContain("entity12017/bubble", Play.Screen());
        Engine.Seconds(0.2f);
        Assert.Single(Play.Screen().Split('\n'), l => l.Contains("entity12017/bubble: bubble_73783"));
        // Two seconds on there is still a single bubble line, so the bird speaks only once.
        Engine.Seconds(2f);
        Assert.Single(Play.Screen().Split('\n'), l => l.Contains("entity12017/bubble"));
    }

    [Fact]
    public void AFinishedQuestsIconShowsItsTipWhenClicked()
    {
        // The Odin task is marked finished before the level loads so its finish icon is there.
        HideTaskSystem.instance.GetHideTaskData((int)HideTask.Odin).status = 4;
        try
        {
            Level(4);
            Assert.False(Active("hideTaskFinishTip"));
            Play.Do("click finishOdin");
            Assert.Equal("Hidden quest finished", Play.Text("hideTaskFinishText"));
        }
        finally
        {
            // The status is reset even on failure, since HideTaskSystem.instance outlives this
            // test.
            HideTaskSystem.instance.GetHideTaskData((int)HideTask.Odin).status = 0;
        }
    }
}
