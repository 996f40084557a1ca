/*
 * Shows a pulsing pointer over a UI element for a tip type and hides it on request.
 * GiveThePointTip places it only while no PlayerPrefs key named after the tip type plus uid
 * exists. Update pulses its scale, and outside always mode it counts showTime down and fades the
 * image in and out.
 */
using UnityEngine;
using UnityEngine.UI;

public class PointTipNewManager : MonoBehaviour
{
    public static PointTipNewManager instance;
    public Image image;
    public RectTransform rect;
    private bool always;
    private float showTime;
    private bool pointStart;
    private bool alphaUp;
    private float alphaSpeed;
    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        if (pointStart)
        {
            // Scale swings between 0.8 and 1.2, with a full cycle every 2π/6 ≈ 1.05 seconds.
            rect.localScale = new Vector3(1f - 0.2f * Mathf.Sin(6f * Time.time), 1f - 0.2f * Mathf.Sin(6f * Time.time), 1f);
        }
        if (!always)
        {
            showTime -= Time.deltaTime;
            if (showTime <= 0f)
            {
                pointStart = false;
                rect.gameObject.SetActive(false);
                image.gameObject.SetActive(false);
                return;
            }
            // Alpha moves by alphaSpeed per frame rather than per second, bouncing between 0 and 1
            // until showTime runs out.
            if (alphaUp)
            {
                Color color = image.color;
                color.a += alphaSpeed;
                image.color = color;
                if (image.color.a >= 1f)
                {
                    alphaUp = false;
                    return;
                }
            }
            else
            {
                Color color = image.color;
                color.a -= alphaSpeed;
                image.color = color;
                if (image.color.a <= 0f)
                {
                    alphaUp = true;
                }
            }
        }
    }
    public void GiveThePointTip(RectTransform rt, PointTipTime type)
    {
        if (!PlayerPrefs.HasKey(type.ToString() + GameManager.instance.uid))
        {
            pointStart = true;
            // always stops the countdown and fading, so the tip stays until SetDisable.
            always = true;
            showTime = 5f;
            rect.gameObject.SetActive(true);
            image.gameObject.SetActive(true);
            rect.position = rt.position;
        }
    }
    /// <summary>
    /// Hides at once and ends always mode; the 0.1 left on showTime lets Update's countdown finish
    /// within a few frames.
    /// </summary>
    public void SetDisable()
    {
        always = false;
        showTime = 0.1f;
        pointStart = false;
        rect.gameObject.SetActive(false);
        image.gameObject.SetActive(false);
    }
}
