using MyLib.Ashx;
using UnityEngine;

/// <summary>
/// Takes from the game's server the gold of the account's paid orders that it has not given yet,
/// adds it to the player's gold and shows it in the gold pop-up.
/// </summary>
public class AwardToWaitTake : MonoBehaviour
{
    public static AwardToWaitTake instance;

    private void Awake()
    {
        instance = this;
    }

    public void CheckHasNewPayOrAward()
    {
        WWWForm form = new WWWForm();
        form.AddField("uid", Net.Instance.uid);
        StartCoroutine(Net.Instance.RequestUseWeb(Net.Instance.PayPost("take_pay_award", form), "take_pay_award", this.TakeAward));
    }

    private void TakeAward(string text)
    {
        if (text == "")
        {
            return;
        }
        SlotLoginBack back = JsonUtility.FromJson<SlotLoginBack>(text);
        if (back.code == 1 && back.addmoney > 0)
        {
            DBManager.instance.ChangeGoldNum(back.addmoney);
            AddGoldLuoboManager.instance.SetAddGoldShow(back.addmoney);
        }
    }
}
