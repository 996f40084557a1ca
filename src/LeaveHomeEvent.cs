using UnityEngine;

/// <summary>
/// Raised in child mode when the play window has passed: the wait for the rest ad is over, so
/// the state is cleared and the event removes itself.
/// </summary>
public class LeaveHomeEvent : MonoBehaviour
{
    private void Start()
    {
        PlayerPrefs.SetString("setting_childModeTimeBetYet", "0");
        PlayerPrefs.Save();
        Object.Destroy(base.gameObject);
    }
}
