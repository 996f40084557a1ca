/*
 * Task list row that keeps its TaskParam and writes one summary line into finishTime.
 */
using Enums;
using Events;
using Events.Data;
using UnityEngine;
using UnityEngine.UI;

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
    /// The task's name, region, progress and time left.
    /// </summary>
    public void ShowTaskText()
    {
        // For a task named A in region B with schedule [2, 5], the line reads "A (B) 2/5 "
        // followed by timingSave formatted by FanTools.TurnSecondToTime.
        finishTime.text = myParam.BaseInfo["Name"] + " (" + myParam.BaseInfo["Region"] + ") " + myParam.schedule[0] + "/" + myParam.schedule[1] + " " + FanTools.TurnSecondToTime(myParam.timingSave);
    }
}
