using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The HUD's toast: a short message in a Text, hidden again after its time. The game's other
/// toasts and alerts show here.
/// </summary>
public class TestToast : MonoBehaviour
{
    public static TestToast instance;

    public Text text;

    private float leftTime;

    private void Awake()
    {
        instance = this;
        base.gameObject.SetActive(false);
    }

    private void Update()
    {
        this.leftTime -= Time.deltaTime;
        if (this.leftTime <= 0f)
        {
            base.gameObject.SetActive(false);
        }
    }

    public void MakeToast(string msg, float time)
    {
        this.text.text = msg;
        this.leftTime = time;
        base.gameObject.SetActive(true);
    }

    /// <summary>
    /// A toast on the level's HUD; without one (outside a level) the message is logged.
    /// </summary>
    public static void Show(string msg, float time)
    {
        if (instance != null)
        {
            instance.MakeToast(msg, time);
        }
        else
        {
            Debug.Log(msg);
        }
    }
}
