/*
 * Rebuilds its rows from TaskControlManager.currentTasksDic on every open, keeping them in items
 * so the next open can destroy them, and then schedules a scroll to the top. The guide step is
 * checked only when a NewBieGuideManager instance exists. Closing hides that manager's
 * NewGuideBack object before moving the panel to x = -2500.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Events;
using Events.Data;
using Admin;

/// <summary>
/// Task list panel: a row for each big task the player holds. It slides in and out, and on open it
/// triggers a new-player guide step.
/// </summary>
public class IndexTask : BaseIndex
{
    public Transform grid;
    public ScrollRect scroRect;
    /// <summary>
    /// Resources path of the row prefab, resolved once when the panel instance is constructed.
    /// </summary>
    private string prefabObj = ResPath.GetPrefabPath("IndexTaskItem");
    public LangTextCls[] langTexts;
    private List<IndexTaskItem> items = new List<IndexTaskItem>();

    public override void OpenIndex()
    {
        if (openStatus == false || GetComponent<CanvasGroup>().alpha == 0.0F)
        {
            if (NewBieGuideManager.instance != null)
            {
                // Passes the guide id stored at index 8 of keyGuideIds, so that list needs at
                // least nine entries.
                NewBieGuideManager.instance.CheckKeyGuide(NewBieGuideManager.instance.keyGuideIds[8]);
            }

            AudioManager.instance.AudioPlayFromPath("guanqic");

            RectTransform rectTran = GetComponent<RectTransform>();
            rectTran.localPosition = new Vector3(0.0F, 0.0F, 0.0F);

            // Old rows are destroyed and the list is cleared before rebuilding, so rows never pile
            // up across opens. An empty task dictionary leaves the panel with no rows.
            items.ForEach(i => Destroy(i.gameObject));
            items.Clear();
            foreach (TaskParam param in TaskControlManager.instance.currentTasksDic.Values)
            {
                // The prefab is loaded from Resources for each row; each row receives its
                // TaskParam and draws its own text.
                IndexTaskItem item = Instantiate(Resources.Load<IndexTaskItem>(prefabObj), grid);
                items.Add(item);
                item.ShowTask(param);
            }

            StartCoroutine(LazySelectTop());

            openStatus = true;
        }
        
    }

    private IEnumerator LazySelectTop()
    {
        // After the wait, the list is scrolled to the top (normalized position 1) only if
        // Time.timeScale is zero at that moment and a ScrollRect is assigned.
        yield return new WaitForSeconds(0.018f);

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
            if (NewBieGuideManager.instance != null)
            {
                NewBieGuideManager.instance.guidePointObj.transform.Find("NewGuideBack").gameObject.SetActive(false);
            }
            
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
