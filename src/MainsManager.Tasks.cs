using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The task board's part of the main save, kept in PlayerPrefs: each big task's progress, target,
/// shift flag and seconds left by id, and the tasks shifted.
/// </summary>
public partial class MainsManager
{
    public void Save()
    {
        PlayerPrefs.SetString("bigTask", string.Join(";", this.mainSave.bigTask.Select(t => t.Key + ":" + string.Join(",", t.Value))));
        PlayerPrefs.SetString("shiftTask", string.Join(",", this.mainSave.shiftTask.Keys));
        PlayerPrefs.Save();
    }

    public void Load()
    {
        this.mainSave.bigTask.Clear();
        this.mainSave.shiftTask.Clear();
        foreach (string task in PlayerPrefs.GetString("bigTask", "").Split(';', System.StringSplitOptions.RemoveEmptyEntries))
        {
            string[] parts = task.Split(':');
            this.mainSave.bigTask[int.Parse(parts[0])] = parts[1].Split(',').Select(int.Parse).ToList();
        }
        foreach (string id in PlayerPrefs.GetString("shiftTask", "").Split(',', System.StringSplitOptions.RemoveEmptyEntries))
        {
            this.mainSave.shiftTask[int.Parse(id)] = 1;
        }
    }

    public partial class MainSave
    {
        public Dictionary<int, List<int>> bigTask = new Dictionary<int, List<int>>();

        public Dictionary<int, int> shiftTask = new Dictionary<int, int>();

        public int[] weatherNow = new int[1];
    }
}
