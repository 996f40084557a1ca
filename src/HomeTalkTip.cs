/*
 * Shows a rotating speech bubble. When language is 0 or the scene is not home, Awake picks one of
 * eight groups of localization keys and shows the group's first line. Otherwise it turns on one of
 * eight fixed images and leaves tipText null, so Update does nothing. Update replaces the text
 * whenever Time.time passes tipTime, taking the next line from GetTipText and the delay before the
 * following one from GetTipTime.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using I2.Loc;

public partial class HomeTalkTip : MonoBehaviour {
    /// <summary>
    /// Stays null in the image branch of Awake, which switches off all text cycling.
    /// </summary>
    private Text tipText;
    /// <summary>
    /// Step counter. It starts at the group index, selects the line through tipOrd % tipMax and is
    /// the key into tipTimeMap.
    /// </summary>
    private int tipOrd;
    private int tipGroup;
    private int tipMax;
    /// <summary>
    /// Starts at 0, so the first Update replaces the line Awake showed straight away.
    /// </summary>
    private float tipTime;
    private List<string[]> tips;
    private Dictionary<int, float> tipTimeMap;

    void Awake()
    {
        if (
            DataManager.readyData.language == 0 ||
            SceneManager.GetActiveScene().name != "home"
        )
        {
            tips = new List<string[]>() {
                new string[] { "xy_7_1", "xy_7_2", "xy_7_3" },
                new string[] { "xy_5_1" },
                new string[] { "xy_1_1", "xy_1_2", "xy_1_3", "xy_1_4", "xy_1_5", "xy_1_6" },
                new string[] { "xy_2_1", "xy_2_2", "xy_2_3" },
                new string[] { "xy_3_1", "xy_3_2", "xy_3_3", "xy_3_4" },
                new string[] { "xy_4_1", "xy_4_2", "xy_4_3" },
                new string[] { "xy_6_1", "xy_6_2", "xy_6_3" },
                new string[] { "xy_8_1", "xy_8_2", "xy_8_3" },
            };
            tipTimeMap = new Dictionary<int, float>() {
                {0, 2f},
                {1, 5f},
                {2, 2f}, {3, 2f}, {4, 2f}, {5, 2f}, {6, 2f}, {7, 2f},
                {8, 2f}, {9, 2f}, {10, 4f},
                {11, 2f}, {12, 2f}, {13, 4f},
                {14, 2f}, {15, 2f}, {16, 2f}, {17, 2f},
                {18, 3f}, {19, 3f}, {20, 2f},
                {21, 3f}, {22, 3f}, {23, 3f},
                {24, 2f}, {25, 2f}, {26, 2f},
                {27, 2f}, {28, 2f}, {29, 2f},
                {30, 2f}, {31, 2f}, {32, 2f}, {33, 4f}, {34, 4f},
            };
            tipText = transform.Find("Image/Text").GetComponent<Text>();
            // Range(0, 20) % 8 picks the group, whose lines the bubble cycles through.
            tipOrd = UnityEngine.Random.Range(0, 20) % tips.Count;
            tipGroup = tipOrd;
            // Example: group 2 has six lines, so tipOrd starts at 2 and the first Update shows
            // index 2, then 3, 4 and so on, modulo 6.
            tipMax = tips[tipOrd].Length;
            tipText.text = LangManager.GetNowLangText(tips[tipOrd][0]);
        }
        else
        {
            // shown is 0 to 7, so exactly one of the eight images is active.
            int shown = UnityEngine.Random.Range(0, 8);
            transform.Find("Image/Image (17)").gameObject.SetActive( (shown == 1) );
            transform.Find("Image/Image (18)").gameObject.SetActive( (shown == 2) );
            transform.Find("Image/Image (19)").gameObject.SetActive( (shown == 3) );
            transform.Find("Image/Image (20)").gameObject.SetActive( (shown == 4) );
            transform.Find("Image/Image (21)").gameObject.SetActive( (shown == 5) );
            transform.Find("Image/Image (22)").gameObject.SetActive( (shown == 6) );
            transform.Find("Image/Image (23)").gameObject.SetActive( (shown == 7) );
            transform.Find("Image/Image (24)").gameObject.SetActive( (shown == 0) );
        }
    }

    void Update()
    {
        if (tipText != null)
        {
            if (Time.time > tipTime)
            {
                tipText.text = GetTipText();
                tipTime = Time.time + GetTipTime();
            }
        }
    }

    /// <summary>
    /// Called after GetTipText has advanced tipOrd, so the delay belongs to the next step. Steps
    /// without an entry wait 1 second.
    /// </summary>
    float GetTipTime()
    {
        if (tipTimeMap.ContainsKey(tipOrd))
        {
            return tipTimeMap[tipOrd];
        }
        else
        {
            return 1f;
        }
    }

    string GetTipText()
    {
        // At step 3 with daojishi 0, one line is skipped before the text is read.
        if (tipOrd == 3 && DataManager.readyData.daojishi == 0)
        {
            tipOrd++;
        }
        string text;
        // If the lookup throws, a fixed fallback key is shown and the exception is logged.
        try
        {
            text = LangManager.GetNowLangText(tips[tipGroup][tipOrd % tipMax]);
        }
        catch (Exception exp)
        {
            text = LangManager.GetNowLangText("????????");
            Debug.Log(exp);
        }
        tipOrd++;
        // tipOrd is capped at 32. From then on the same line, 32 % tipMax, repeats every 2
        // seconds; e.g. a three-line group keeps showing index 2.
        if (tipOrd >= 32)
        {
            tipOrd = 32;
        }
        return text;
    }
}
