/*
 * Shop panel that only slides itself on and off screen with a sound and fills its fixed labels
 * from LangData; the purchasable rows are separate IndexShopItem components.
 */
using Events.Data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexShop : BaseIndex
{
    public Transform grid;
    public ScrollRect scroRect;
    public LangTextCls[] langTexts;
    private List<IndexTaskItem> items;
    public IndexShopItem[] shopItems;

    public override void OpenIndex()
    {
        // Opens when the panel is not marked open or its CanvasGroup is fully transparent. Closing
        // moves it to x = -2500 rather than deactivating it.
        if (openStatus == false || GetComponent<CanvasGroup>().alpha == 0.0F)
        {
            RectTransform rectTran = GetComponent<RectTransform>();
            rectTran.localPosition = new Vector3(0.0F, 0.0F, 0.0F);

            AudioManager.instance.AudioPlayFromPath("guanqic");

            openStatus = true;
        }
    }

    private IEnumerator LazySelectTop()
    {
        yield return new WaitForSeconds(0.016f);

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
        // Refreshes only this panel's own labels; each IndexShopItem has its own ResetLangContext.
        foreach (LangTextCls langText in langTexts)
        {
            langText.gameObject.GetComponent<Text>().text = LangData.instance.GetStringById(langText.index);
        }
    }
}
