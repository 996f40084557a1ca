/*
 * Drives the task boards of level 2 through the play harness and checks what the player sees, what
 * the task managers hold and what lands in the bigTask save. Level reaches the level by way of
 * Play.Start, writing a save string first only when one is given, then lets six seconds of engine
 * time pass. With keepData the earlier run's data carries over, which is how one test stacks three
 * runs. Slot reads a big-task slot view by index, and Toast gives an empty string while the toast
 * is hidden, so a missing toast fails as a text mismatch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TaskTests
{
    /// <summary>
    /// The tests use indexes 0 to 2, the three big slots.
    /// </summary>
    private static TaskBigItem Slot(int i) => TaskManager.instance.bigItems[i];

    private static string Toast => Play.Find("toast").activeSelf ? Play.Text("toast") : "";

    /// <summary>Enters level 2 holding the saved big tasks ("id:done,target,shift,seconds;..."), past its curtain.</summary>
    private static void Level(string bigTasks = null, bool keepData = false)
    {
        // A null bigTasks passes no saved action, so no bigTask entry is written before the start.
        Play.Start(keepData: keepData, saved: bigTasks == null ? null : () => PlayerPrefs.SetString("bigTask", bigTasks));
        DBManager.instance.ToLevel(2);
        Engine.Frame();
        // Timed checks count from after this wait, so a task saved with 2 seconds left still has 2
        // here.
        Engine.Seconds(6);
    }

    [Fact]
    public void TheTaskIconListsFiveTimedTasksByCostAndTheOpenIconHidesThem()
    {
        Level();
        Play.Do("click taskIcon");
        string screen = Play.Screen();
        // Costs fall from 75 on smallTask0 to 3 on smallTask4, each card starting at 0 done after
        // the "model 11" prefix.
        foreach (var (i, cost) in new[] { (0, 75), (1, 56), (2, 29), (3, 16), (4, 3) })
            Assert.Contains("taskSmallBoard/smallTask" + i + "/numText: model 11 0/" + cost, screen);

        // The open icon shuts the small board and brings the plain task icon back.
        Play.Do("click taskOpenIcon");
        Assert.False(Play.Find("taskSmallBoard").activeSelf);
        Assert.True(Play.Find("taskIcon").activeSelf);
    }

    [Fact]
    public void EachRunDrawsABigTaskIntoAFreeSlotUntilAllThreeAreFullAndTheHomeListsThem()
    {
        Level();
        // A fresh start draws exactly one big task.
        Assert.Single(TaskControlManager.instance.currentTasksDic);
        // Each later run with kept data adds one more task, up to three.
        Level(keepData: true);
        Level(keepData: true);
        int[] held = TaskControlManager.instance.currentTasksDic.Keys.ToArray();
        Assert.Equal(3, held.Length);
        // Slot order follows the dictionary's key order.
        Assert.All(Enumerable.Range(0, 3), i => Assert.Equal(held[i], Slot(i).bigParam.id));

        // A fourth run with every slot full must log the no-refresh line and keep the same ids in
        // the same order.
        string log = Play.Output(() => Level(keepData: true));
        Assert.Contains("不刷新任务", log);
        Assert.Equal(held, TaskControlManager.instance.currentTasksDic.Keys.ToArray());

        Play.Home(keepData: true);
        Play.Do("click taskBtn");
        // The home list renders one IndexTaskItem clone per held task, counted by its finishTime
        // line.
        Assert.Equal(3, Play.Screen().Split('\n').Count(l => l.Contains("IndexTaskItem(Clone)/finishTime: ")));
    }

    [Theory]
    [InlineData(1, 400.65f)]
    [InlineData(2, 894.648f)]
    [InlineData(3, 1297.15f)]
    public void TheBigBoardStretchesItsBackForOneToThreeTasks(int count, float height)
    {
        Level();
        // Each call adds one task on top of the one Level draws, giving count tasks in all.
        for (int i = 1; i < count; i++)
            TaskManager.instance.ProduceNewTask();
        Play.Do("click taskIcon");
        Play.Do("click bigTaskBtn");
        Transform back = Play.Find("bigTaskBack").transform;
        // Scale y is 0.4 at the one-task height and grows in proportion: for two tasks 894.648 /
        // 400.65 * 0.4 is about 0.8932.
        Assert.Equal(height / 400.65f * 0.4f, back.localScale.y, 4);
        // For two tasks the back rises by 894.648 / 2 - 200.325 = 246.999.
        Assert.Equal(height / 2f - 400.65f / 2f, back.localPosition.y, 3);
        Assert.Equal(count, Enumerable.Range(0, 3).Count(i => Slot(i).gameObject.activeSelf));
    }

    [Fact]
    public void ABigTaskLosesTimeOnlyWhileItsBoardIsOpenAndFailsIntoANewOneWhenOutNamingItsOwnRegion()
    {
        // Task 7 is saved with nothing done, a target of 1 and 2 seconds left.
        Level("7:0,1,0,2");
        TaskParam task = Slot(0).bigParam;
        Assert.Equal(7, task.id);
        Engine.Seconds(3);
        // With the big board closed, three seconds pass without lowering timingSave.
        Assert.Equal(2f, task.timingSave);

        Play.Do("click taskIcon");
        Play.Do("click bigTaskBtn");
        Engine.Seconds(1);
        // One second with the board open leaves 1 of the 2 seconds, shown as 0:01.
        Assert.Equal("0:01", Play.Text("bigTask0/leftTimeTask"));
        Play.Do("click closeBigTaskBtn");
        // Five closed seconds cost nothing; the last second runs out only once the board is open
        // again, and 1.1 leaves slack past zero.
        Engine.Seconds(5);
        Play.Do("click bigTaskBtn");
        Engine.Seconds(1.1f);

        Assert.True(task.isOver);
        // The toast names the failed task's Region from its base info.
        Assert.Equal("有大任务在" + task.BaseInfo["Region"] + "过时失败啦", Toast);
        // The slot now holds a fresh task, and id 7 is gone from both the dictionary and the save.
        Assert.NotSame(task, Slot(0).bigParam);
        Assert.False(TaskControlManager.instance.currentTasksDic.ContainsKey(7));
        Assert.DoesNotContain(PlayerPrefs.GetString("bigTask").Split(';'), t => t.StartsWith("7:"));
    }

    [Fact]
    public void ATaskChangedOutOfAFullBoardLeavesItsSlotAndTheSaveAndTheSlotTakesANewOne()
    {
        // Three saved tasks fill the board; slot 0 holds task 1 with 3 of 5 done.
        Level("1:3,5,0,300;2:0,8,0,240;3:0,1,0,360");
        TaskParam old = Slot(0).bigParam;
        // Slot 0 gets a newly drawn task starting at 0 done, and the count stays at three.
        TaskManager.instance.ChangeNewTask(0);

        Assert.NotSame(old, Slot(0).bigParam);
        Assert.Equal(0, Slot(0).bigParam.schedule[0]);
        Assert.Equal(3, TaskControlManager.instance.currentTasksDic.Count);
        Assert.DoesNotContain("1:3,5,0,300", PlayerPrefs.GetString("bigTask").Split(';'));
    }

    [Fact]
    public void GettingAThingCountsOnlyForTasksOfItsTypeAndThingUpToTheTarget()
    {
        // Task 1 is counted by stones here, with a target of 5.
        Level("1:0,5,0,300");
        TaskParam stones = TaskControlManager.instance.currentTasksDic[1];
        // Leaves are not this task's thing, so nothing counts.
        TaskManager.instance.CheckGetSomeThing(Wuping.Leaf1, 4);
        Assert.Equal(0, stones.schedule[0]);

        TaskManager.instance.CheckGetSomeThing(Wuping.Stone, 2);
        // schedule holds done then target; the big slot shows 2/5 while the small card stays at
        // 0/75.
        Assert.Equal(new[] { 2, 5 }, stones.schedule);
        Assert.Equal("2/5", Play.Text("bigTask0/numText"));
        Assert.Equal("model 11 0/75", Play.Text("smallTask0/numText"));
        // Nine more would make 11, but done is capped at the target of 5.
        TaskManager.instance.CheckGetSomeThing(Wuping.Stone, 9);
        Assert.Equal(new[] { 5, 5 }, stones.schedule);
    }

    [Fact]
    public void ATimedTaskCountShowsOnItsOwnCardAndLeavesTheBigSlotsAlone()
    {
        Level("1:0,5,0,300");
        TaskParam small = TaskManager.instance.smallItems[2].smallParam;
        // The event carries a count of 7 and the small task it belongs to.
        EventManager.instance.SendEvent(EnumEventType.NEW_TASK_GET, 7, small);

        // Only smallTask2's card moves, to 7 of its 29; its neighbour and the big task's schedule
        // stay.
        Assert.Equal("model 11 7/29", Play.Text("smallTask2/numText"));
        Assert.Equal("model 11 0/56", Play.Text("smallTask1/numText"));
        Assert.Equal(new[] { 0, 5 }, TaskControlManager.instance.currentTasksDic[1].schedule);
    }
}
