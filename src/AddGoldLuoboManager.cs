/*
 * Shows a pop-up with a gold amount that counts over a timed run and then hides itself.
 * SetAddGoldShow fills the text, activates the object and sets startShow to 2. Update runs only in
 * that state: each frame it adds to startShowTime, steps the number every timeBetween seconds and
 * moves the content panel. Once startShowTime reaches addNumTotalTime, it calls EndShow and zeroes
 * the counters. A call made while a run is active adds the previous amount to lastGold instead of
 * starting from zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AddGoldLuoboManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so callers reach the panel even while it is inactive.
    /// </summary>
    public static AddGoldLuoboManager instance; //单例

    public RectTransform content;

    public Text numText;

    public Image luoboIcon;

    private Vector2 startPosition; 

    private int startShow;

    private float startShowTime;

    private float addNumTotalTime;

    private float timeBetween;

    private float nowTimeBetween;

    private int lastGold;

    private int addGold;

    private int nowAddGold;

    // 自定义方法
    //初始化
    private void Awake()
    {
        instance = this;
        startPosition = this.transform.localPosition;
        // The panel starts hidden. Update does not run until SetAddGoldShow activates it.
        this.gameObject.SetActive(false);
    }

    //自动调用
    private void Update()
    {
        if (startShow == 2)
        {
            startShowTime += Time.deltaTime;
            // Ending zeroes lastGold, addGold and the timers, and sets startShow to 0, so the next
            // SetAddGoldShow starts with lastGold 0.
            if (startShowTime >= addNumTotalTime)
            {
                this.EndShow();
                startShow = 0;
                startShowTime = 0f;
                nowTimeBetween = 0f;
                lastGold = 0;
                addGold = 0;
                nowAddGold = 0;
                return;
            }
            else
            {
                nowTimeBetween += Time.deltaTime;
                // The text changes only once per timeBetween seconds, and each change lowers
                // lastGold by one.
                if (nowTimeBetween >= timeBetween)
                {
                    nowTimeBetween = 0f;
                    lastGold--;
                    // SetAddGoldShow sets nowAddGold equal to addGold, so this branch runs after a
                    // fresh call. For example, with addGold 10 and lastGold 0, the first step
                    // shows 10 + (-1) = "9".
                    if (nowAddGold >= addGold)
                    {
                        numText.text = (nowAddGold + lastGold).ToString();
                    }
                    else
                    {
                        numText.text = (Convert.ToInt32(Convert.ToDouble(nowAddGold + lastGold) / Convert.ToDouble(addGold) * Convert.ToDouble(startShowTime / addNumTotalTime) * Convert.ToDouble(addGold)) + nowAddGold - addGold).ToString();
                    }
                }
            }

            if (startShowTime >= startShowTime + 1f)
            {
                luoboIcon.color = new Color(luoboIcon.color.r, luoboIcon.color.g, luoboIcon.color.b, Mathf.Lerp(luoboIcon.color.a, 0f, (startShowTime - startShowTime - 1f) / (addNumTotalTime - startShowTime - 1f)));
                numText.color = new Color(numText.color.r, numText.color.g, numText.color.b, Mathf.Lerp(numText.color.a, 0f, (startShowTime - startShowTime - 1f) / (addNumTotalTime - startShowTime - 1f)));
            }

            if (startShowTime < startShowTime)
            {
                content.localPosition = new Vector2(Mathf.Lerp(content.localPosition.x, 0f, startShowTime / startShowTime), content.localPosition.y);
            }
            else if (startShowTime < startShowTime + 1f)
            {
                // Within 20 units of the text width, the panel snaps to that x instead of lerping
                // further.
                if (Mathf.Abs(content.localPosition.x - numText.rectTransform.sizeDelta.x) <= 20f)
                {
                    content.localPosition = new Vector2(numText.rectTransform.sizeDelta.x, content.localPosition.y);
                }
                else
                {
                    content.localPosition = new Vector2(Mathf.Lerp(content.localPosition.x, -numText.rectTransform.sizeDelta.x, (startShowTime - startShowTime) / startShowTime), content.localPosition.y);
                }
            }
            else
            {
                content.localPosition = new Vector2(Mathf.Lerp(content.localPosition.x, startPosition.x, (startShowTime - startShowTime - 1f) / (addNumTotalTime - startShowTime - 1f)), content.localPosition.y);
            }
        }
    }

    //添加金币
    public void SetAddGoldShow(int num)
    {
        // If a run is already going, lastGold carries the earlier amount. For example, lastGold 0
        // and addGold 5 become lastGold 5 before addGold takes the new num. When idle it resets to
        // 0.
        lastGold = startShow == 0 ? 0 : lastGold + addGold;

        startShowTime = 0f;
        luoboIcon.color = new Color(luoboIcon.color.r, luoboIcon.color.g, luoboIcon.color.b, 255f);
        numText.color = new Color(numText.color.r, numText.color.g, numText.color.b, 255f);
        addGold = num;
        nowAddGold = addGold;
        // nowAddGold was just set equal to addGold, so the text starts at "0".
        numText.text = (nowAddGold - addGold).ToString();
        this.gameObject.SetActive(true);
        // Update treats 2 as the running state and 0 as idle.
        startShow = 2;
    }

    //结束
    private void EndShow()
    {
        this.gameObject.SetActive(false);
    }
}
