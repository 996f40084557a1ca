using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inspector-wired card for one task; most methods have empty bodies, so only SetNum changes what
/// is shown.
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
