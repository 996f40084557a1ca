using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inspector-wired card for one big task: its name and region, progress and time left; a card
/// without a task is hidden.
/// </summary>
public class TaskBigItem : MonoBehaviour
{
    public Image actionImage;

    public Image wpImage;

    public Text numText; 

    public Text introText;

    public Image weatherImage;
    public GameObject goldObj;
    public GameObject shiwuObj;
    public GameObject waterObj;
    public GameObject tiliObj;
    public GameObject healthObj;
    public GameObject[] stars;

    public GameObject waitSaveBtn;
    public GameObject lookAdsBtn;
    public Image backImage;
    public Text waitSaveText;

    int id;
    public bool isHomeIndex;

    public TaskParam bigParam;

    public Text leftTimeTask;

    /// <summary>
    /// Shows the task; time, when given (0 or more), is its seconds left.
    /// </summary>
    public void InitMySelf(TaskParam param, float time = -1f)
    {
        this.bigParam = param;
        base.gameObject.SetActive(param != null);
        if (param == null)
        {
            return;
        }
        if (time >= 0f)
        {
            param.timingSave = time;
        }
        this.introText.text = param.BaseInfo["Name"] + " (" + param.BaseInfo["Region"] + ")";
        this.numText.text = param.schedule[0] + "/" + param.schedule[1];
        this.leftTimeTask.text = FanTools.TurnSecondToTime(param.timingSave);
    }

    public void SetActive(Sprite action,Sprite wp,Sprite weather,TaskParam param,int ii){
    }
    public void ResetTextValue(TaskParam param)
    {
    }

    public void SetNum(TaskParam param)
    {
        // The localized "task_wait_save" string is a format pattern whose {0} receives
        // param.waitNum, so the translation must keep that placeholder.
        this.waitSaveText.text = string.Format(LanguageManager.GetName("task_wait_save"),param.waitNum);
    }

    public void SetHidden(){
    }
    public void ChangeTaskNow(){
    }

}
