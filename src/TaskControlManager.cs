using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's big tasks: drawn from the task table (Resources/Data/Task.txt: Id, Name, Region,
/// Type, Thing, Target and Time in seconds), kept with their progress and seconds left in the main
/// save, so a later scene or run finds them, and failed when their time runs out.
/// </summary>
public class TaskControlManager : MonoBehaviour
{
    public static TaskControlManager instance;

    /// <summary>
    /// The current big tasks by id; bigTasksDic is the same table.
    /// </summary>
    public Dictionary<int, TaskParam> currentTasksDic = new Dictionary<int, TaskParam>();

    private List<Dictionary<string, string>> table = new List<Dictionary<string, string>>();

    public Dictionary<int, TaskParam> bigTasksDic
    {
        get { return this.currentTasksDic; }
    }

    private void Awake()
    {
        instance = this;
        string[] lines = Resources.Load<TextAsset>("Data/Task").text.Split('\n');
        string[] head = lines[0].TrimEnd('\r').Split('\t');
        foreach (string line in lines.Skip(1).Where(l => l.Trim().Length > 0))
        {
            string[] cells = line.TrimEnd('\r').Split('\t');
            this.table.Add(head.Zip(cells, (h, c) => new KeyValuePair<string, string>(h, c)).ToDictionary(p => p.Key, p => p.Value));
        }
        MainsManager.instance.Load();
        foreach (KeyValuePair<int, List<int>> saved in MainsManager.instance.mainSave.bigTask)
        {
            TaskParam param = this.NewTask(this.table.Find(r => r["Id"] == saved.Key.ToString()));
            param.schedule = new int[] { saved.Value[0], saved.Value[1] };
            param.timingSave = saved.Value[3];
            this.currentTasksDic[param.id] = param;
        }
    }

    private TaskParam NewTask(Dictionary<string, string> row)
    {
        TaskParam param = new TaskParam();
        param.id = int.Parse(row["Id"]);
        param.BaseInfo = row;
        param.schedule = new int[] { 0, int.Parse(row["Target"]) };
        param.timingSave = float.Parse(row["Time"]);
        param.IsTiming = true;
        return param;
    }

    /// <summary>
    /// A task of the table that the player does not hold, now held and saved; null when the player
    /// holds them all.
    /// </summary>
    public TaskParam RandomNewTask()
    {
        List<Dictionary<string, string>> free = this.table.FindAll(r => !this.currentTasksDic.ContainsKey(int.Parse(r["Id"])));
        if (free.Count == 0)
        {
            return null;
        }
        TaskParam param = this.NewTask(free[Random.Range(0, free.Count)]);
        this.currentTasksDic[param.id] = param;
        MainsManager.instance.mainSave.bigTask[param.id] = new List<int> { 0, param.schedule[1], 0, (int)param.timingSave };
        MainsManager.instance.Save();
        return param;
    }

    /// <summary>
    /// The task failed: its slot on the board takes a new one, and it is dropped from the player's
    /// tasks and the save.
    /// </summary>
    public void TimeToOverTask(TaskParam param)
    {
        param.ChangeOver();
        foreach (TaskBigItem item in TaskManager.instance.bigItems)
        {
            if (item.bigParam == param)
            {
                item.InitMySelf(null);
            }
        }
        // Drawn while the failed task is still held, so the new one is another.
        TaskManager.instance.ProduceNewTask();
        this.currentTasksDic.Remove(param.id);
        MainsManager.instance.mainSave.bigTask.Remove(param.id);
        MainsManager.instance.mainSave.shiftTask.Remove(param.id);
        MainsManager.instance.Save();
    }
}
