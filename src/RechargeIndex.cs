using UnityEngine;

/// <summary>
/// The recharge panel: its items show how much gold a pay gives, and its pay button orders that
/// gold and opens the pay box with the order.
/// </summary>
public class RechargeIndex : BaseIndex
{
    public IndexRechargeDoubleItem[] doubleItems;

    public AliWxPayBox payBox;

    /// <summary>
    /// Opens the panel; with refresh, its items read the pay config again.
    /// </summary>
    public void Init(bool refresh)
    {
        if (refresh)
        {
            foreach (IndexRechargeDoubleItem item in this.doubleItems)
            {
                item.Init();
            }
        }
        this.OpenIndex();
    }

    /// <summary>
    /// Asks the game's server for an order of the item's gold.
    /// </summary>
    public void PayOrder()
    {
        int gold = this.doubleItems[0].goldNum;
        WWWForm form = new WWWForm();
        form.AddField("uid", Net.Instance.uid);
        form.AddField("gold", gold);
        StartCoroutine(Net.Instance.RequestUseWeb(Net.Instance.PayPost("create_order", form), "create_order", text => this.OpenPayBox(text, gold)));
    }

    private void OpenPayBox(string text, int gold)
    {
        Result<NewOrderInfo> back = text == "" ? null : JsonUtility.FromJson<Result<NewOrderInfo>>(text);
        if (back == null || back.code != 1)
        {
            Net.Instance.TipBoard(4, StaticValues.instance.MIGUAN_ORDER_ERROR, "玩币充值");
            return;
        }
        this.payBox.gameObject.SetActive(true);
        this.payBox.InitOrder(back.data.orderId, gold, back.data.supportPay);
    }
}
