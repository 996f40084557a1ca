using UnityEngine;

/// <summary>
/// The story's tasks: one is completed at a status.
/// </summary>
public class TaskManage
{
    public static TaskManage Instance = new TaskManage();

    public void CompleteTask(int id, int status)
    {
        Debug.Log("task " + id + " completed at " + status);
    }
}
