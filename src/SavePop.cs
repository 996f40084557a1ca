using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A message on the HUD (a text of Localization and what follows it) for some seconds.
/// </summary>
public class SavePop : MonoBehaviour
{
    public static SavePop instance;

    public GameObject popObj;

    public Text popText;

    private float showTime;

    private void Awake()
    {
        instance = this;
    }

    public void ShowPop(string key, string extra, float seconds)
    {
        this.popText.text = Localization.instance.GetChinese(key) + extra;
        this.popObj.SetActive(true);
        this.showTime = seconds;
    }

    private void Update()
    {
        if (this.showTime > 0f)
        {
            this.showTime -= Time.deltaTime;
            if (this.showTime <= 0f)
            {
                this.popObj.SetActive(false);
            }
        }
    }
}
