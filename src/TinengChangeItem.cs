/*
 * Popup with an icon and a number; SetEnable takes a sprite, a value and a position.
 */
using UnityEngine;
using UnityEngine.UI;

public class TinengChangeItem : MonoBehaviour
{
    public Image icon;
    public Text numText;

    public RectTransform rect;

    float time;
    void Update(){
    }

    void SetDisable(){
    }

    public void SetEnable(Sprite render,float num,Vector3 pos){
    }
}
