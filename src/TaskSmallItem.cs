/*
 * InitMySelf stores the task in smallParam and then calls SetNum. SetNum writes the task's
 * BaseInfo "Name" followed by its first two schedule values, so a task named Wood with schedule
 * {3, 5} shows "Wood 3/5".
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Compact card of a timed task: its name and progress.
/// </summary>
public class TaskSmallItem : MonoBehaviour
{
    public RectTransform backRect;
    public Image actionImage;

    public Image wpImage;

    public Text numText; 

    public Image weatherImage;
    public Image backImage;

    public TaskParam smallParam;

    /// <summary>
    /// param must not be null, because SetNum reads its BaseInfo and schedule right away.
    /// </summary>
    public void InitMySelf(TaskParam param)
    {
        this.smallParam = param;
        this.SetNum(param);
    }

    public void SetActive(Sprite action,Sprite wp,Sprite weather,TaskParam param,bool ifBigWidth){
    }

    public void SetNum(TaskParam param)
    {
        // schedule needs at least two entries: index 0 goes before the slash and index 1 after it.
        this.numText.text = param.BaseInfo["Name"] + " " + param.schedule[0] + "/" + param.schedule[1];
    }

    public void SetHidden()
    {
    }
    public void ShowPointTip()
    {
    }
}
