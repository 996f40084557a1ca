/*
 * Shows a message on its own object, then hides that object once the given seconds have counted
 * down.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Words another person says, shown for their time.
/// </summary>
public class LookOtherTextEnity : MonoBehaviour
{
    public Text text;

    private float showTime;

    public void SetText(string msg, float time, Transform target)
    {
        this.text.text = msg;
        this.showTime = time;
        base.gameObject.SetActive(true);
    }

    private void Update()
    {
        // Update runs only while the object is active, so the countdown stops once the object is
        // hidden.
        this.showTime -= Time.deltaTime;
        if (this.showTime <= 0f)
        {
            base.gameObject.SetActive(false);
        }
    }
}
