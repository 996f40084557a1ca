/*
 * Panel listing one row for each value of the TinengChange enum. Every open destroys the old rows
 * and builds new ones from the IndexTinengItem prefab, passing each enum value as an int id. When
 * a NewBieGuideManager exists, opening also clears the first active entry in the main canvas's
 * house key guide map. A language change refreshes both the fixed labels and the text of every
 * row, and a short coroutine scrolls the list to the top.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Events.Data;

public class IndexTineng : BaseIndex
{
    public Transform grid;
    public ScrollRect scroRect;
    private string prefabObj = ResPath.GetPrefabPath("IndexTinengItem");
    public LangTextCls[] langTexts;
    private List<IndexTinengItem> items = new List<IndexTinengItem>();

    public override void OpenIndex()
    {
        if (openStatus == false || GetComponent<CanvasGroup>().alpha == 0.0F)
        {
            AudioManager.instance.AudioPlayFromPath("guanqic");

            RectTransform rectTran = GetComponent<RectTransform>();
            rectTran.localPosition = new Vector3(0.0F, 0.0F, 0.0F);

            if (NewBieGuideManager.instance != null)
            {
                // Stops at the first entry whose status is true: it hides the shared
                // houseKeyGuideChildObj and clears that one entry, so at most one entry is cleared
                // per open.
                foreach (KeyValuePair<int, KeyGuideCls> pair in UIMgr.instance.mainCanvasCtrl.houseKeyGuideMap)
                {
                    if (pair.Value.status == true)
                    {
                        UIMgr.instance.mainCanvasCtrl.houseKeyGuideChildObj.SetActive(false);
                        pair.Value.status = false;

                        break;
                    }
                }
            }

            items.ForEach(i => Destroy(i.gameObject));
            items.Clear();
            // Rows follow the order returned by Enum.GetValues, which is sorted by value; for
            // example, values 0, 1 and 2 give three rows with ids 0, 1 and 2.
            foreach (TinengChange change in System.Enum.GetValues(typeof(TinengChange)))
            {
                IndexTinengItem item = Instantiate(Resources.Load<IndexTinengItem>(prefabObj), grid);
                items.Add(item);
                item.ShowTineng((int)change);
            }

            StartCoroutine(LazySelectTop());
            
            openStatus = true;
        }
        
    }

    private IEnumerator LazySelectTop()
    {
        yield return new WaitForSeconds(0.016f);
        
        // Scrolls to the top only when Time.timeScale is 0 at the end of the wait.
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
        // Rows reread their config and strings, so they follow the new language without being
        // rebuilt.
        items.ForEach(i => i.ShowTinengText());
    }
}
