using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Compact task card; every method body is empty, so setting its fields alone changes nothing on
/// screen.
/// </summary>
public class TaskSmallItem : MonoBehaviour
{
    public RectTransform backRect;
    public Image actionImage;

    public Image wpImage;

    public Text numText; 

    public Image weatherImage;
    public Image backImage;

    public void SetActive(Sprite action,Sprite wp,Sprite weather,TaskParam param,bool ifBigWidth){
    }

    public void SetNum(TaskParam param)
    {
    }

    public void SetHidden()
    {
    }
    public void ShowPointTip()
    {
    }
}
