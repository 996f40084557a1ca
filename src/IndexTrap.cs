/*
 * Trap panel that slides on and off screen like the other index panels. In Update it pulses the
 * alpha of its endTip text while that text is shown, and the pulse advances only while
 * Time.timeScale is not zero.
 */
using Enums;
using Events.Data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexTrap : BaseIndex
{
    public Transform grid;
    public ScrollRect scroRect;
    public Text endTip;
    private string prefabObj = ResPath.GetPrefabPath("IndexTrapItem");
    public LangTextCls[] langTexts;
    private List<IndexTrapItem> items;
    private Dictionary<BuildThing, Wuping[]> trapMap;
    private string[] endTipStrs;
    private int tipCount;
    private float tipPlayTime;

    void Update()
    {
        // With timeScale 0 the block is skipped, so the pulse freezes at its current alpha and
        // tipPlayTime is neither advanced nor reset.
        if (Time.timeScale != 0)
        {
            if (endTip.gameObject.activeInHierarchy == true)
            {
                // Alpha is |sin(t)|, with t growing by 3 per second. |sin| repeats every π, so one
                // fade in and out takes about π/3 ≈ 1.05 s, and alpha peaks at 1 when t = π/2,
                // about 0.52 s after the text appears.
                tipPlayTime += 3.0F * Time.deltaTime;
                endTip.color = new Color(endTip.color.r, endTip.color.g, endTip.color.b, Mathf.Abs(Mathf.Sin(tipPlayTime)));
            }
            else
            {
                // Resetting while hidden makes the next showing start from alpha |sin 0| = 0.
                tipPlayTime = 0.0F;
            }
        }
    }

    public override void OpenIndex()
    {
        if (openStatus == false || GetComponent<CanvasGroup>().alpha == 0.0F)
        {
            AudioManager.instance.AudioPlayFromPath("guanqic");

            RectTransform rectTran = GetComponent<RectTransform>();
            rectTran.localPosition = new Vector3(0.0F, 0.0F, 0.0F);

            StartCoroutine(LazySelectTop());
            
            openStatus = true;
        }
    }

    private IEnumerator LazySelectTop()
    {
        yield return new WaitForSeconds(0.016f);

        // Same delayed scroll as the other list panels: it is applied only if Time.timeScale is 0
        // when the wait ends and a ScrollRect is assigned.
        if (Time.timeScale == 0.0F)
        {
            if (scroRect)
            {
                scroRect.verticalNormalizedPosition = 1.0f;
            }
        }
    }

    public override void CloseIndex()
    {
        if (openStatus == true || GetComponent<CanvasGroup>().alpha == 1.0F)
        {
            RectTransform rectTran = GetComponent<RectTransform>();
            rectTran.localPosition = new Vector3(-2500.0F, 0.0F, 0.0F);

            AudioManager.instance.AudioPlayFromPath("guanqic");

            openStatus = false;
        }
        
    }

    public override void ResetLangContext()
    {
        foreach (LangTextCls langText in langTexts)
        {
            langText.gameObject.GetComponent<Text>().text = LangData.instance.GetStringById(langText.index);
        }
    }
}
