/*
 * One shop entry. On wake it fills its labels and price text. A buy call, checked by ShopManager
 * against needGoldNum, marks the entry bought, swaps its buttons, takes the gold, shows the item,
 * records the purchase by type through DataApi and logs two analytics events.
 */
using Events.Data;
using GameSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IndexShopItem : MonoBehaviour
{
    public ShopThing shopThing;
    public LangTextCls[] langTexts;
    private int buyStatus;//0购买 1已购买
    public GameObject buyBtnObj;
    public GameObject hasBuyBtnObj;
    public int needGoldNum;
    public Text goldNumText;

    void Awake()
    {
        foreach (LangTextCls langText in langTexts)
        {
            langText.gameObject.GetComponent<Text>().text = LangData.instance.GetStringById(langText.index);
        }

        InitBuyStatus();
    }

    public void ResetLangContext()
    {
        foreach (LangTextCls langText in langTexts)
        {
            langText.gameObject.GetComponent<Text>().text = LangData.instance.GetStringById(langText.index);
        }
    }

    private void InitBuyStatus()
    {
        goldNumText.text = needGoldNum.ToString();
    }

    public void BuyTheShopThing()
    {
        // buyStatus starts at 0 and only ever becomes 1, so each instance can be bought at most
        // once.
        if (buyStatus == 0)
        {
            if (ShopManager.instance.CheckCanBuyTheItem(needGoldNum) == true)
            {
                buyStatus = 1;
                buyBtnObj.SetActive(false);
                hasBuyBtnObj.SetActive(true);
                // Gold is taken as a negative change equal to the price; for example, a price of
                // 50 calls ChangeGoldNum(-50).
                UIMgr.instance.gold.ChangeGoldNum(-needGoldNum);
                UIMgr.instance.ShowShopThing(shopThing.id);
                DataApi.UpdateShopHasBuyByType(shopThing.type, 1);

                // Both events use the item_BuyInfo entry for the item's type followed by its id as
                // the key. The first passes the gold total read after the deduction call, and the
                // second passes the price.
                GA.SharedInstance().LogGA_Add(GameConfig.item_BuyInfo[shopThing.type] + shopThing.id, (double)UIMgr.instance.gold.goldNum);
                GA.SharedInstance().LogGA_Sub(GameConfig.item_BuyInfo[shopThing.type] + shopThing.id, (double)needGoldNum);
            }
        }
    }
}
