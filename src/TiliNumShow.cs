/*
 * Holds a text, a RectTransform and an image for ShowTinengNum, which takes a current value and a
 * total.
 */
using UnityEngine;
using UnityEngine.UI;

public class TiliNumShow : MonoBehaviour
{
    public Text showNum;

    public RectTransform rect;

    float initWidth;

    float initHeight;

    public Image rectImage;

    bool warning;

    bool toDown;

    void Awake(){
    }


    public void ShowTinengNum(float myTineng,float total){
    }
}
