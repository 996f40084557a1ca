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
}
