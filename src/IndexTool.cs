/*
 * Tool list panel that, on each open, destroys its previous rows, builds one BuildThing for each
 * key in Axt_toolCfg.configs and instantiates an IndexToolItem for each. It then runs the same
 * delayed scroll to the top as the other list panels. ResetLangContext redraws the fixed labels
 * and then every row, so rows follow the language without being rebuilt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Events;
using Events.Data;

public class IndexTool : BaseIndex
{
    public Transform grid;
    public ScrollRect scroRect;
    private string prefabObj = ResPath.GetPrefabPath("IndexToolItem");
    public LangTextCls[] langTexts;
    private List<IndexToolItem> items = new List<IndexToolItem>();
    private BuildThing[] btList;

    public override void OpenIndex()
    {
        if (openStatus == false || GetComponent<CanvasGroup>().alpha == 0.0F)
        {
            AudioManager.instance.AudioPlayFromPath("guanqic");

            RectTransform rectTran = GetComponent<RectTransform>();
            rectTran.localPosition = new Vector3(0.0F, 0.0F, 0.0F);

            items.ForEach(i => Destroy(i.gameObject));
            items.Clear();
            // The keys are copied to a list and each int is converted to a BuildThing. btList
            // keeps only the set built on the latest open, one entry per config key.
            btList = new List<int>(Axt_toolCfg.configs.Keys).ConvertAll(cid => (BuildThing)cid).ToArray();
            foreach (BuildThing bt in btList)
            {
                IndexToolItem item = Instantiate(Resources.Load<IndexToolItem>(prefabObj), grid);
                items.Add(item);
                item.ShowTool(bt);
            }

            StartCoroutine(LazySelectTop());
            
            openStatus = true;
        }
        
    }

    private IEnumerator LazySelectTop()
    {
        yield return new WaitForSeconds(0.016f);

        if (Time.timeScale == 0.0F)
        {
            if (scroRect)
            {
                // Normalized position 1 is the top of a vertical ScrollRect; the scroll is applied
                // only if Time.timeScale is 0 when the wait ends.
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
        items.ForEach(i => i.ShowToolText());
    }
}
