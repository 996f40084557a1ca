/*
 * Slot with an image and a number text. SetTinengDisable hides the image's GameObject and empties
 * the text. canBuild starts true.
 */
using UnityEngine;
using UnityEngine.UI;

public class TinengItem : MonoBehaviour
{
    public Image tinengImage;

    public Text tinengNum;

    public bool canBuild = true;

    public void SetTinengEnable(int id,float num){
    }

    public void SetTinengDisable(){
        tinengImage.gameObject.SetActive(false);
        tinengNum.text = string.Empty;
    }
}
