/*
 * Exposes a singleton that shows or hides one panel object on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class FcmTipManager : MonoBehaviour
{
    /// <summary>
    /// Reassigned in each Awake, so the last instance loaded wins.
    /// </summary>
    public static FcmTipManager instance;

    public GameObject fcmObj;
    public Image fcmBack;

    private void Awake()
    {
        instance = this;
    }

    public void ShowFcmObj()
    {
        fcmObj.SetActive(true);
    }

    public void HideFcmObj()
    {
        fcmObj.SetActive(false);
    }
}
