/*
 * Checks how a level shows and cleans the things round door1: the window shown after entry,
 * cleaning on moves, big creatures, saved things, day changes, the kind picker, and the SQLite and
 * data-file helpers. Shown gathers the active things that have a prefab type, At picks the one at
 * an exact cell, and MoveDoor moves door1 and lets four seconds run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    /// <summary>The things of the place that are shown (the level's own things are of no prefab type).</summary>
    private static List<BaseWupi> Shown() =>
        Engine.AllObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<BaseWupi>()).Where(w => w != null && w.prefabType != PrefabType.None).ToList();

    /// <summary>
    /// Single throws unless exactly one shown thing of that type stands at (x, 0, z).
    /// </summary>
    private static BaseWupi At(float x, float z, PrefabType type) =>
        Shown().Single(w => w.prefabType == type && w.transform.position == new Vector3(x, 0f, z));

    /// <summary>Puts door1 at the cell and runs the pass that follows.</summary>
    private static void MoveDoor(float x, float z)
    {
        GameManager.instance.door1.transform.position = new Vector3(x, 32f, z);
        Engine.Seconds(4);
    }

    [Fact]
    public void EnteringLevel2ShowsTheFirstBlockAndTheCellsRoundDoor1OnceTheCurtainIsGone()
    {
        Play.Home();
        Play.Do("click level2Btn");
        Play.Do("click startBtn");
        // The first second's output must hold both Error lines below while the curtain image is
        // partly faded.
        string log = Play.Output(() => Engine.Seconds(1));

        Assert.Contains("Error: 11 ////// 4 /////1", log);
        Assert.Contains("Error: 10 ////// 5 /////0", log);
        Assert.InRange(Play.Find("gameBeforeImage").GetComponent<Image>().color.a, 0.3f, 0.7f);
        Engine.Seconds(5);
        string screen = Play.Screen();
        Assert.DoesNotContain("gameBefore", screen);
        Assert.True(GameManager.instance.IsInGame());
        Assert.Contains("Shuiguoshu(Clone): [sprite] (7.00, 0.00, 2.00)", screen);
        Assert.Contains("Shuiguoshu(Clone): [sprite] (11.00, 0.00, 4.00)", screen);
        // After the curtain every shown thing lies within x 4 to 16 and z -6 to 6 round door1.
        Assert.All(Shown(), w => Assert.InRange(w.transform.position.x, 4f, 16f));
        Assert.All(Shown(), w => Assert.InRange(w.transform.position.z, -6f, 6f));
    }

    [Fact]
    public void MovingDoor1CleansWhatLeavesTheWindowAndShowsTheSameThingsWhenItComesBack()
    {
        Play.Level(2);
        Engine.Seconds(6);
        List<BaseWupi> before = Shown();

        // At x 40 nothing is shown and every earlier thing is marked cleaned; back at x 10 the
        // same objects and count return.
        MoveDoor(40f, 0f);
        Assert.Empty(Shown());
        Assert.All(before, w => Assert.True(w.cleaned));
        MoveDoor(10f, 0f);

        List<BaseWupi> after = Shown();
        Assert.All(before, w => Assert.Contains(w, after));
        Assert.Equal(before.Count, after.Count);
    }

    /// <summary>Walks door1 with the joystick, dragged from 100 100 to the height given, for the seconds given.</summary>
    private static void Walk(int drag, float seconds)
    {
        Play.Do("press moveControl 100 100");
        Play.Do("drag moveControl 100 " + drag);
        Engine.Seconds(seconds);
        Play.Do("release moveControl");
    }

    [Fact]
    public void WalkingTenNorthAndStoppingShowsOnlyTheWindowRoundDoor1AndWalkingBackTheSameThingsAsAtEntry()
    {
        Play.Home();
        Play.Do("click level2Btn");
        Play.Do("click startBtn");
        Engine.Seconds(6);
        List<BaseWupi> entry = Shown();

        // Dragging to 160 for 3.86 seconds puts door1 about ten to the north; shown things then
        // lie within six of its truncated z.
        Walk(160, 3.86f);
        Engine.Seconds(5);
        Vector3 door = GameManager.instance.door1.transform.position;
        Assert.InRange(door.z, 9.5f, 10.5f);
        Assert.All(Shown(), w => Assert.InRange(w.transform.position.z, (int)door.z - 6, (int)door.z + 6));
        Assert.NotEmpty(Shown());

        // Dragging to 40 walks back, and after eight seconds the shown set matches the entry set
        // by tag.
        Walk(40, 3.86f);
        Engine.Seconds(8);
        Assert.Equal(entry.OrderBy(w => w.tag), Shown().OrderBy(w => w.tag));
    }

    [Fact]
    public void APassCleansThingsOutsideTheWindowOrFarFromWhereTheyWereShown()
    {
        Play.Level(2);
        Engine.Seconds(6);
        BaseWupi outside = At(7f, 2f, PrefabType.Shuiguoshu), strayed = At(8f, 2f, PrefabType.Shuiguoshu), inside = At(11f, 4f, PrefabType.Shuiguoshu);
        // strayed is moved one past CleanLimitDis from its cell; at x 15, the thing at x 7 and
        // strayed are hidden, while the one at 11 stays active and uncleaned.
        strayed.transform.position = new Vector3(8f + MapUtil.CleanLimitDis + 1f, 0f, 2f);

        MoveDoor(15f, 0f);

        Assert.False(outside.gameObject.activeSelf);
        Assert.False(strayed.gameObject.activeSelf);
        Assert.True(inside.gameObject.activeSelf);
        Assert.False(inside.cleaned);
    }

    [Theory]
    [InlineData(0, PrefabType.CigaBig)]
    [InlineData(1, PrefabType.SnakeBig)]
    public void TheFirstBuildPlacesAWaitingBigCreatureOnceAndNeverCleansIt(int dayNight, PrefabType creature)
    {
        Play.Level(2);
        // With ifBig 1, dayNight 0 gives CigaBig and 1 SnakeBig at (9, 1, 4); ifBig then reads 0,
        // bigAnimalDay 1, and it is the only thing still shown at (40, 40).
        PlaceManager.instance.placeData.ifBig = 1;
        PlaceManager.instance.placeData.dayNight = dayNight;
        Engine.Seconds(6);

        BaseWupi big = Assert.Single(Shown(), w => w.prefabType == creature);
        Assert.Equal(new Vector3(9f, 1f, 4f), big.transform.position);
        Assert.Equal(0, PlaceManager.instance.placeData.ifBig);
        Assert.Equal(1, PlaceManager.instance.bigAnimalDay);
        MoveDoor(40f, 40f);
        Assert.Equal(big, Assert.Single(Shown()));
    }

    [Fact]
    public void StartLeavesTheBlocksCornerToTheDaysDataThatHasIt()
    {
        Play.Level(2);
        // After one frame nothing stands at (11, 0, 4); after six seconds the day's Shuiguoshu
        // does.
        Engine.Frame();
        Assert.DoesNotContain(Shown(), w => w.transform.position == new Vector3(11f, 0f, 4f));

        Engine.Seconds(6);
        Assert.Equal(PrefabType.Shuiguoshu, Assert.Single(Shown(), w => w.transform.position == new Vector3(11f, 0f, 4f)).prefabType);
    }

    [Fact]
    public void SavedThingsComeBackAtTheirCellOnTheNextEntryOfTheirLevel()
    {
        Play.Level(2);
        Engine.Seconds(1);
        BaseWupi thing = At(7f, 2f, PrefabType.Shuiguoshu);
        thing.transform.position = new Vector3(3f, 0f, -8f);
        PlaceManager.instance.mySaveData.Add(thing);

        PlaceManager.instance.SaveMyPersonalData();
        // The loop waits until mySaveData empties or 300 frames pass, sleeping 10 ms a frame.
        for (int i = 0; i < 300 && PlaceManager.instance.mySaveData.Count > 0; i++)
        {
            Engine.Frame();
            Thread.Sleep(10);
        }
        // The cell is then (3, -8); level 3 shows no ifOnly thing, and re-entering level 2 shows
        // exactly one, the Shuiguoshu at (3, 0, -8).
        Assert.Equal((3, -8), (thing.lastX, thing.lastZ));
        Play.Level(3, keepData: true);
        Engine.Seconds(1);
        Assert.DoesNotContain(Shown(), w => w.ifOnly);
        Play.Level(2, keepData: true);
        Engine.Seconds(1);

        BaseWupi restored = Assert.Single(Shown(), w => w.ifOnly);
        Assert.Equal(PrefabType.Shuiguoshu, restored.prefabType);
        Assert.Equal(new Vector3(3f, 0f, -8f), restored.transform.position);
    }

    [Fact]
    public void ANewDayRaisesTheRankingRefreshAndTheNextPassShowsThatDaysThings()
    {
        Play.Level(2);
        Engine.Seconds(6);
        bool refreshed = false;
        EventManager.AddHandler((int)GameEvent.RefreshRankint, () => refreshed = true);
        // The flag is cleared first so the asserts can only see it set by the flush.
        PlaceDBOperator.toDayChangeState = false;

        GameManager.instance.dayCount = 2;
        PlaceManager.instance.FlushDataOneDayStart();
        Assert.True(PlaceDBOperator.toDayChangeState);
        Assert.True(refreshed);
        MoveDoor(11f, 0f);

        // The cell list at showObjs[2][1199] must hold a Yaocao, and all of its things are shown.
        List<BaseWupi> cell = PlaceManager.instance.showObjs[2][1199];
        Assert.Contains(cell, w => w.prefabType == PrefabType.Yaocao);
        Assert.All(cell, w => Assert.Contains(w, Shown()));
    }

    [Fact]
    public void ADayPastRemoveTimeDaysRaisesNoRefresh()
    {
        Play.Level(2);
        Engine.Seconds(1);
        PlaceDBOperator.toDayChangeState = false;

        // A dayCount of RemoveTime plus 2 must leave toDayChangeState false.
        GameManager.instance.dayCount = 1 + PlaceDBOperator.RemoveTime + 1;
        PlaceManager.instance.FlushDataOneDayStart();
        Assert.False(PlaceDBOperator.toDayChangeState);
    }

    [Fact]
    public void ALevelWithoutAPlaceOpensEmptyAndOneWithoutDataHasOnlyTheFirstBlock()
    {
        // Level 1 opens with nothing shown and PlaceManager disabled; level 8 logs no Exception
        // and shows only things in x 9 to 11 and z 4 to 6.
        string log = Play.Output(() =>
        {
            Play.Level(1);
            Engine.Seconds(6);
        });
        Assert.Empty(Shown());
        Assert.False(PlaceManager.instance.enabled);
        log += Play.Output(() =>
        {
            Play.Level(8);
            Engine.Seconds(6);
        });
        Assert.DoesNotContain("Exception", log);
        Assert.NotEmpty(Shown());
        Assert.All(Shown(), w => Assert.InRange(w.transform.position.x, 9f, 11f));
        Assert.All(Shown(), w => Assert.InRange(w.transform.position.z, 4f, 6f));
    }

    [Theory]
    [InlineData(100, 100, PrefabType.Normal)]
    [InlineData(0, 100, PrefabType.Yaocao)]
    [InlineData(0, 0, PrefabType.None)]
    public void AKindIsPickedByItsPercentAndNoneFallsPastTheirSum(int normal, int yaocao, PrefabType picked)
    {
        var kinds = new List<WupiType>
        {
            new WupiType { prefabType = PrefabType.Normal, percent = normal },
            new WupiType { prefabType = PrefabType.Yaocao, percent = yaocao }
        };

        // Fifty draws each: 100 and 100 give Normal, 0 and 100 give Yaocao, and 0 and 0 give None.
        Assert.All(Enumerable.Range(0, 50), _ => Assert.Equal(picked, WupiType.ToPrefabType(kinds)));
    }

    [Fact]
    public void DbAccessBindsItsQuestionMarksInOrderAndRefusesUnequalLists()
    {
        var db = new DbAccess();
        db.OpenDB(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db"));
        db.CreateTable("t", new[] { "a", "b" }, new[] { "text", "integer" });
        // After the insert, update and delete, the rows are x?/1 and w?/3, so selecting a <> 'x?'
        // and b > 0 leaves only w?=3, showing each ? value is bound as data in order.
        db.BatchInsertInto("t", new List<string[]> { new[] { "x?", "1" }, new[] { "y", "2" }, new[] { "z", "3" } });
        db.UpdateInto("t", new[] { "a" }, new[] { "w?" }, "b=3");
        db.Delete("t", new[] { "a" }, new[] { "y" });

        SqliteDataReader reader = db.SelectWhere("t", new[] { "a", "b" }, new[] { "a", "b" }, new[] { "<>", ">" }, new[] { "x?", "0" });
        var rows = new List<string>();
        while (reader.Read())
        {
            rows.Add(reader["a"] + "=" + reader["b"]);
        }
        Assert.Equal(new[] { "w?=3" }, rows);
        // Unequal column, operator and value lists throw SqliteException, and so does a table with
        // no column types.
        Assert.Throws<SqliteException>(() => db.SelectWhere("t", new[] { "a" }, new[] { "a", "b" }, new[] { "=" }, new[] { "x" }));
        Assert.Throws<SqliteException>(() => db.CreateTable("u", new[] { "a" }, new string[0]));
        db.CloseSqlConnection();
    }

    [Fact]
    public void AMissingPlaceDataFileReadsAsNull()
    {
        // A path that does not exist reads as null rather than throwing.
        Assert.Null(GameDataFileUtil.ReadPlaceDataFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt")));
    }
}
