using Enums;
using Events;
using Events.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row in the task list. It keeps the last TaskParam it was given.
/// </summary>
public class IndexTaskItem : MonoBehaviour
{
    public Image sceneIcon;
    public Text finishTime;
    public TaskBigItem bigItem;
    private TaskParam myParam;

    public void ShowTask(TaskParam taskParam)
    {
        myParam = taskParam;

        ShowTaskText();
    }

    /// <summary>
    /// This is empty, so ShowTask only stores the parameter.
    /// </summary>
    public void ShowTaskText()
    {
    }
}
