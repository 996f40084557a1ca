using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tips at the top of the screen.
/// </summary>
public class ActivityTopManager : MonoBehaviour
{
    /// <summary>
    /// Shows the title and the text for time seconds.
    /// </summary>
    public void CallTip(string title, string text, float time)
    {
        Text tip = new GameObject("activityTip").AddComponent<Text>();
        tip.transform.SetParent(this.transform, false);
        tip.text = title + " " + text;
        Destroy(tip.gameObject, time);
    }

    /// <summary>
    /// An alert with a title, a text and two buttons (alertNoBtn, alertYesBtn), either of which
    /// closes it.
    /// </summary>
    public void CallAlert(string title, string text, string no, string yes, int type)
    {
        Text alert = new GameObject("activityAlert").AddComponent<Text>();
        alert.transform.SetParent(this.transform, false);
        alert.text = title + " " + text;
        foreach (string label in new[] { no, yes })
        {
            Text button = new GameObject(label == no ? "alertNoBtn" : "alertYesBtn").AddComponent<Text>();
            button.transform.SetParent(alert.transform, false);
            button.text = label;
            button.gameObject.AddComponent<Button>().onClick.AddListener(() => Destroy(alert.gameObject));
        }
    }
}
