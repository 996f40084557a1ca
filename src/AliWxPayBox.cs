/*
 * Shows a payment box for one pending order and polls the server to learn when that order is paid.
 * InitOrder shows the ali button, the wx button or both, stores the order id and amount, and
 * starts a check loop. A pay-button press posts the order to the server, and the reply is passed
 * to the Android activity to launch the matching native payment. payDoing marks that an external
 * payment was launched, so polling restarts when the app regains focus; checking keeps only one
 * InvokeRepeating loop alive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System;
using MyLib;

public class AliWxPayBox: MonoBehaviour
{
    public Text goldNumText;
    public Text finishOrderTipText;//提示已经支付时字样

    public GameObject aliBox;
    public GameObject wxBox;

    public Image aliPayImage;
    public Image wxPayImage;

    public GameObject finishBox;

    

    //隐藏参数
    private string waitOrderId;
    /// <summary>
    /// True from a pay-button press until OpenCheck runs or the order fails; OnApplicationFocus
    /// restarts polling only while it is set.
    /// </summary>
    private bool payDoing;
    /// <summary>
    /// Guards the InvokeRepeating loop so that OpenCheck never starts a second one; StopCheck
    /// clears it.
    /// </summary>
    private bool checking;




    #region 初始化
    public void InitOrder(string orderId,int needMoney,string supportPay)
    {
        // Polling starts as soon as the order is shown. OpenCheck shows finishBox, which is hidden
        // again at the end of this method.
        OpenCheck();

        // Any value other than "ali" or "wx" shows both buttons.
        switch (supportPay)
        {
            case "ali":
                aliBox.SetActive(true);
                wxBox.SetActive(false);
                break;
            case "wx":
                aliBox.SetActive(false);
                wxBox.SetActive(true);
                break;
            default:
                aliBox.SetActive(true);
                wxBox.SetActive(true);
                break;

        }


        waitOrderId = orderId;
        payDoing = false;
        goldNumText.text = needMoney.ToString();
        aliPayImage.raycastTarget = true;
        wxPayImage.raycastTarget = true;

        finishBox.SetActive(false);
    }

    public void CancelBoard()//取消
    {
        StopCheck();
        gameObject.SetActive(false);
    }


    #endregion

    #region 支付调用
    public void OpenWxPay()
    {
        payDoing = true;
        // Posts the order, unit, numeric channel code, project and the displayed gold amount to
        // verify_wx_order with a 15-second timeout. RequestUseWeb is given a callback that
        // forwards its string to OpenWx.
        string url = Net.Instance.host + "verify_wx_order";

        WWWForm form = new WWWForm();
        form.AddField("uid", Net.Instance.uid);
        form.AddField("orderid", waitOrderId);
        form.AddField("unitid", Net.Instance.unitId);
        form.AddField("channel", Net.Instance.channelCode.ToString());//传数字编号过去
        form.AddField("project", Net.Instance.project);
        form.AddField("goldtotal", goldNumText.text);
        form.headers.Remove("Content-Type");
        UnityWebRequest request = UnityWebRequest.Post(url, form);

        request.timeout = 15;

        StartCoroutine(Net.Instance.RequestUseWeb(request, "verify_wx_order", vlue => { OpenWx(vlue);}));

    }
    private void OpenWx(string mystr)
    {

        // A reply that is null, empty or has no "appid" counts as a failed order: polling stops,
        // payDoing is cleared and an error tip is shown.
        if (mystr == null || mystr == "" || !mystr.Contains("appid"))
        {
            StopCheck();
            payDoing = false;
            //下单异常
            Net.Instance.TipBoard(4, StaticValues.instance.MIGUAN_ORDER_ERROR, "玩币充值");
        }
        else
        {
            MyLib.Ashx.WxOrderBack res = JsonUtility.FromJson<MyLib.Ashx.WxOrderBack>(mystr);
            Debug.Log("玩币info   " + res);

            string partnerId = res.partnerid;
            string prepareId = res.prepayid;
            string package = res.package;
            string timeStamp = res.timestamp;
            string nonceStr = res.noncestr;
            string sign = res.sign;
            wxPayImage.raycastTarget = true;//将按钮强制解封，注意打开网页末尾也做相同动作
            // One specific platform value uses a dedicated Android object and call. All other
            // platforms pass the six fields, joined with '_', to the activity's wxPay method.
            if (Net.Instance.platform == "BrataNixWxJalriZa")
            {
                Debug.Log("发起唤醒微信，测试用");
                AndroidJavaObject jalrizaShare = new AndroidJavaObject("com.solladex.land.wxapi.JalrizaPayObj");
                Net.Instance.currentActivity.Call("wxJalrizaPay", jalrizaShare, partnerId, prepareId, package, timeStamp, nonceStr, sign);
                wxPayImage.raycastTarget = true;
            }
            else
            {
                Net.Instance.currentActivity.Call("wxPay", partnerId + "_" + prepareId + "_" + package + "_" + timeStamp + "_" + nonceStr + "_" + sign);//使用config文件中设置的appID进行支付
            }


        }
    }

    public void OpenAliPay()
    {

        payDoing = true;
        string url = Net.Instance.host + "verify_ali_order";

        WWWForm form = new WWWForm();
        form.AddField("uid", Net.Instance.uid);
        form.AddField("orderid", waitOrderId);
        form.AddField("unitid", Net.Instance.unitId);
        form.AddField("project", Net.Instance.project);
        form.AddField("goldtotal", goldNumText.text);
        form.headers.Remove("Content-Type");
        UnityWebRequest request = UnityWebRequest.Post(url, form);
        request.timeout = 15;
        StartCoroutine(Net.Instance.RequestUseWeb(request, "verify_ali_order", vlue => { OpenAli(vlue); }));
    }

    private void OpenAli(string mystr)
    {
        // Only null or empty is checked here; a parsed reply whose orderinfo is empty is also
        // treated as a failed order below.
        if (mystr == "" || mystr == null)
        {
            StopCheck();
            payDoing = false;
            //下单异常
            Net.Instance.TipBoard(4, StaticValues.instance.MIGUAN_ORDER_ERROR, "玩币充值");
        }
        else
        {
            MyLib.Ashx.AliOrderBack res = JsonUtility.FromJson<MyLib.Ashx.AliOrderBack>(mystr);

            string orderStr = res.orderinfo;

            if (orderStr != "")
            {
                aliPayImage.raycastTarget = true;//将按钮强制解封，注意打开网页末尾也做相同动作

                // One specific platform value uses a dedicated Android object; otherwise the order
                // string goes to the activity's alipay method.
                if (Net.Instance.platform == "BrataNixJalriZa")
                {
                    Debug.Log("发起唤醒alipay: " + orderStr + " , ");
                    AndroidJavaObject jalrizaShare = new AndroidJavaObject("com.solladex.land.aippayapi.JalrizaAilpayObj");
                    Net.Instance.currentActivity.Call("AliJalrizaPay", jalrizaShare, orderStr);
                    aliPayImage.raycastTarget = true;
                }
                else
                {
                    Net.Instance.currentActivity.Call("alipay", orderStr);
                }
                

            }else
            {
                StopCheck();
                payDoing = false;
                //下单异常
                Net.Instance.TipBoard(4, StaticValues.instance.MIGUAN_ORDER_ERROR, "玩币充值");
            }

            

        }
    }
    #endregion

    public void CancelOrder()//取消，这里不需要向服务器进行取消操作，到达超时就会自己取消了
    {
        StopCheck();
        gameObject.SetActive(false);
    }


    #region 检验是否支付成功

    public void HasFinishOrder()
    {
        // Unity's overloaded null check skips the close if this component has already been
        // destroyed. Balances are still refreshed and the success message is still shown.
        if (this != null)
        {
            StopCheck();
            gameObject.SetActive(false);
        }


        //显示支付完成，并刷新列表
        SlotsContainer.instance.RequestLeftMean();
        AwardToWaitTake.instance.CheckHasNewPayOrAward();//直接强刷一遍
        StaticValues.instance.CreateShineMes(StaticValues.instance.PAY_SUCCESS);//打印一个弹窗
    }

    IEnumerator CheckFinishOrder(bool willClose)
    {
        string url = Net.Instance.host + "checkGoldPayOver";

        WWWForm form = new WWWForm();
        form.AddField("uid", Net.Instance.uid);
        form.AddField("orderid", waitOrderId);
        form.AddField("project", Net.Instance.project);
        form.AddField("version", Net.Instance.version);
        form.AddField("gold", goldNumText.text);

        UnityWebRequest request = UnityWebRequest.Post(url, form);

        yield return request.SendWebRequest();
        // The body is read without checking for a network error. An error or an unparsable reply
        // leaves code at -1, so nothing happens and the next repeat tries again.
        string html = request.downloadHandler.text;
        int code = -1;
        string errorMsg = "";
        MyLib.Ashx.GoldOverBack infos;
        try
        {
            infos = JsonUtility.FromJson<MyLib.Ashx.GoldOverBack>(html);
            code = infos.code;
            errorMsg = infos.errormsg;

        }
        catch (Exception exception)
        {
            infos = new MyLib.Ashx.GoldOverBack();
        }

        // Only code 3 means the order is paid.
        if(code==3)
        {
            Debug.Log("支付成功");
            HasFinishOrder();
        }


    }


    #endregion


    #region 检验支付成功，并刷新追踪

    private void OnApplicationFocus(bool isFocus)
    {
        if (isFocus && payDoing)//在支付位置停止的情况下再触发 并且是打开三方支付后才可以检查
        {
            OpenCheck();
        }

    }

    private void OpenCheck()
    {
        // Clearing payDoing means a later focus change restarts polling only if another payment
        // has been launched.
        payDoing = false;
        finishBox.SetActive(true);
        //发起网络请求，监听一段时间
        if (!checking)
        {
            // One check is sent at once. InvokeRepeating with a zero delay then calls RepeatCheck
            // every second, and each call starts its own request until StopCheck cancels it.
            StartCoroutine(CheckFinishOrder(true));
            checking = true;
            InvokeRepeating("RepeatCheck", 0f, 1f);
        }
    }

    private void RepeatCheck()
    {
        StartCoroutine(CheckFinishOrder(true));
    }

    private void StopCheck()
    {
        if (checking)
        {
            CancelInvoke("RepeatCheck");
            checking = false;
        }
    }

    #endregion
}
