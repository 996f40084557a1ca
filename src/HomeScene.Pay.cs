using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The home menu's pay part: the pay box that the recharge panel's pay button opens, the taker of
/// paid gold and its pop-up; on iOS, Game Center with its leaderboard button in the menu.
/// </summary>
public static partial class HomeScene
{
    private static void PayBoards(RechargeIndex recharge, Transform menu)
    {
        AliWxPayBox box = GameScenes.Make<AliWxPayBox>("AliWxPayBox", canvas, false);
        Transform board = box.transform;
        box.goldNumText = Text("goldNumText", board, "");
        box.aliBox = Page("aliBox", board, true);
        box.wxBox = Page("wxBox", board, true);
        box.aliPayImage = Button("aliPayBtn", box.aliBox.transform, box.OpenAliPay).GetComponent<Image>();
        box.wxPayImage = Button("wxPayBtn", box.wxBox.transform, box.OpenWxPay).GetComponent<Image>();
        box.finishBox = Page("finishBox", board, false);
        box.finishOrderTipText = Text("finishOrderTipText", box.finishBox.transform, "");
        Button("payCancelBtn", board, box.CancelOrder);
        recharge.payBox = box;
        Button("payBtn", recharge.transform, recharge.PayOrder);

        canvas.gameObject.AddComponent<AwardToWaitTake>();
        AddGoldLuoboManager pop = GameScenes.Make<AddGoldLuoboManager>("addGoldLuobo", canvas);
        pop.content = GameScenes.Make<RectTransform>("content", pop.transform);
        pop.numText = Text("numText", pop.content, "");
        pop.luoboIcon = GameScenes.Make<Image>("luoboIcon", pop.content);

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Button("leaderboardBtn", menu, canvas.gameObject.AddComponent<IOSManager>().ShowLeaderBoardUI);
        }
    }
}
