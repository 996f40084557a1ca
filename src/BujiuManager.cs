/*
 * Runs the code-redeem board. The player types a code; two fixed codes are handled locally through
 * PlayerPrefs, and any other code is posted to verify_bujiu_code. The server's code decides the
 * result: gold, mega tickets, a base-money rate or an error tip. The loading flag blocks a second
 * send while a request is out, and Update hides timed status text after 3 seconds. For the hykb
 * project with game code 4, the board also shows a highlighted info line with a link.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System;

public partial class BujiuManager : MonoBehaviour
{
    public static BujiuManager instance;

    public GameObject board;
    public InputField inputText;
    public Text sendingText;
    public Text infoText;

    private float tipTime;
    public bool loading;


    private void Awake()
    {
        instance = this;
        sendingText.GetComponent<RectTransform>().SetAsLastSibling();//将提示层置于顶部
    }

    private void Update()
    {
        // Only tips that set tipTime disappear on their own. The sending tip sets none, so it
        // stays until a later tip replaces it and starts a timer.
        if (tipTime > 0)
        {
            tipTime -= Time.deltaTime;
            if (tipTime <= 0)
            {
                sendingText.gameObject.SetActive(false);
                tipTime = 0;
            }
        }
    }

    public void OpenBujiuBoard()
    {
        board.SetActive(true);

        InitHykbActive();
    }

    //检测是否为特殊项目，是的话，展示一行文字，并有超链接
    private void InitHykbActive()
    {
        if (Net.Instance.project == "hykb" && Net.Instance.gameCode == 4)
        {
            HasColorDifferent hkbScript = infoText.GetComponent<HasColorDifferent>();
            hkbScript.enabled = true;
            // Index 2 is used for cht and 1 for all other languages, both into the StaticValues
            // text arrays; the two highlight colours switch on the same condition.
            int ltIndex = Net.Instance.langObj == Language.cht ? 2 : 1;
            infoText.text = StaticValues.instance.HYKB_DiTuZhu[ltIndex];
            hkbScript.WriteSceneDetail("2_https://static.hykb.com/static/embed_activities/project/20211110llqj/index.html?huid=@" + Net.Instance.uid);

            //前部分的高亮色
            hkbScript.Add_FirstImportantStep(StaticValues.instance.HYKB_DiTuZhu_FirstImportant[ltIndex],
                Net.Instance.langObj == Language.cht ? new Color32(255, 0, 0, 255) : new Color32(125, 196, 56, 255));

            //后部分高亮色
            hkbScript.Add_FirstImportantStep(StaticValues.instance.HYKB_DiTuZhu_SecondImportant[ltIndex],
                Net.Instance.langObj == Language.cht ? new Color32(255, 0, 0, 255) : new Color32(250, 125, 0, 255));

            infoText.gameObject.SetActive(true);
        }
        else
        {
            infoText.gameObject.SetActive(false);
        }
    }

    //打开海跃红包相关js界面(活动界面)
    public void OpenHykbActiveUrl()
    {
        // Opens an event page for hykb game codes 4 and 5, passing hykbHeadresUid; other projects
        // and codes do nothing.
        if (Net.Instance.project == "hykb" && Net.Instance.gameCode == 4)
        {
            StaticValues.instance.OpenUrl("https://static.hykb.com/static/n2/awardDraw/gdzt?uid=" + Net.Instance.hykbHeadresUid, LittleColorShow_back, true);
        }
        else if(Net.Instance.project== "hykb" && Net.Instance.gameCode == 5)
        {
            StaticValues.instance.OpenUrl("https://huodong.hykb.com/import/2022/codeInput-background/index.html?uid=" + Net.Instance.hykbHeadresUid, LittleColorShow_back, true);
        }
    }

    public void CloseBujiuBoard()
    {
        board.SetActive(false);
    }


    #region 展示状态提示
    private void ShowSendingTip()
    {
        sendingText.text = StaticValues.instance.BUJIU_SENDING;
        sendingText.gameObject.SetActive(true);
    }
    private void ShowSendedErrorTip()
    {
        sendingText.text = StaticValues.instance.BUJIU_SENDED_ERROR;
        sendingText.gameObject.SetActive(true);
        tipTime = 3f;
    }
    private void ShowHasUseErrorTip()
    {
        sendingText.text = StaticValues.instance.BUJIU_HAS_USED;
        sendingText.gameObject.SetActive(true);
        tipTime = 3f;
    }
    private void ShowHasUseThisTypeErrorTip()
    {
        sendingText.text = StaticValues.instance.BUJIU_HAS_USED_TYPED;
        sendingText.gameObject.SetActive(true);
        tipTime = 3f;
    }
    private void ShowSendedSuccessTip()
    {
        sendingText.text = StaticValues.instance.BUJIU_SUCCESS;
        sendingText.gameObject.SetActive(true);
        tipTime = 3f;
    }
    #endregion



    public void SendData()
    {

        //检测是否网络阻拦
        bool intercept = MyLib.AccountRequest.InterceptForNetError();
        // The network check runs before the loading guard, so a blocked network returns before any
        // code is read.
        if (intercept)
            return;


        

        if (loading) return;
        // The code is trimmed before comparison, so surrounding spaces do not matter.
        string myCode = inputText.text.Trim();
        // This fixed code sets WindJackBaseMoneyMult to 25 locally without a server call, then
        // reopens the board to refresh it.
        if(myCode== "REDEEM_CODE_PLACEHOLDER_1") //动态化金币奖励量
        {
            StaticValues.instance.CreateShineMes("玩币增加90113：2.5倍");
            PlayerPrefs.SetInt("WindJackBaseMoneyMult", 25);
            OpenBujiuBoard();
            inputText.text = "";
        }else if (myCode == "REDEEM_CODE_PLACEHOLDER_2")//mega轮盘可以的前提下，为新手礼包；
        {
            // PlayerPrefs.GetInt returns 0 when the key is missing, so this code works once per
            // device; later entries do nothing and leave the text in place.
            int anumer = PlayerPrefs.GetInt("ActiveMegaOpenNewman"); //代表是否在小游戏新手礼包触发过mega转盘（免费的）
            if(anumer == 0)
            {
                PlayerPrefs.SetInt("ActiveMegaOpenNewman",1);
                StaticValues.instance.CreateShineMes("Pigex and Pegasus blessing");
                OpenBujiuBoard();
                inputText.text = "";
            }
        }else
        {
            // Empty input sends nothing.
            if (!loading && myCode.Length > 0)
            {
                StartCoroutine(RequestVerifyCode(myCode));
                ShowSendingTip();
            }
        }




    }



        //与服务器进行交互，验证码是否可用，序号与领取的奖励类型
    IEnumerator RequestVerifyCode(string myCode)
    {
        sendingText.gameObject.SetActive(true);
        sendingText.text = StaticValues.instance.BUJIU_SENDING;

        // loading stays true until a response arrives, and SendData ignores presses in the
        // meantime.
        loading = true;

        string url = Net.Instance.host + "verify_bujiu_code";

        WWWForm submitForm = new WWWForm(); //生成一个表单
        submitForm.AddField("uid", Net.Instance.uid);
        submitForm.AddField("code", myCode);
        submitForm.AddField("project", Net.Instance.project);
        submitForm.AddField("version", Net.Instance.version);

        UnityWebRequest request = UnityWebRequest.Post(url, submitForm);


        
        yield return request.SendWebRequest();
        // A transport or HTTP error clears loading and shows the send-error tip.
        if (request.isNetworkError || request.isHttpError)
        {
            loading = false;
            ShowSendedErrorTip();
            yield break;
        }
        string html = request.downloadHandler.text;
        var data = JsonUtility.FromJson<MyLib.Ashx.SlotLoginBack>(html);

        loading = false;



        // Code 1 adds gold. Code 2 adds megaticket to the stored BujiuMegaTicket count, so 2
        // stored plus 3 received gives 5. Code 3 stores addrate as BujiuJackBaseMoneyMult; both 2
        // and 3 open a reward board. Code 4 is dropped silently, -2 shows the wrong-code tip, and
        // -3 and -4 show the time error. Any other code changes nothing and leaves the sending
        // text up.
        switch (data.code)
        {
            case 1: //金币
                StaticValues.instance.PlayStaticEffect("openlottery");
                ShowSendedAddGoldSuccessTip(data.addmoney);
                break;
            case 2: //mega
                PlayerPrefs.SetInt("BujiuMegaTicket", PlayerPrefs.GetInt("BujiuMegaTicket") + data.megaticket);
                StaticValues.instance.PlayStaticEffect("gacha");
                MyLib.MyData myData2 = new MyLib.MyData();
                myData2.WriteData(7,data.megaticket);
                MyLib.TempBoardObj.instance.OpenAnyBoard(TempBoardType.BUJIUMEGAGOT, myData2);
                BujiuManager.instance.CloseBujiuBoard();
                inputText.text = "";
                break;
            case 3: //nova
                PlayerPrefs.SetInt("BujiuJackBaseMoneyMult", data.addrate);
                StaticValues.instance.PlayStaticEffect("gacha");
                MyLib.MyData myData3 = new MyLib.MyData();
                myData3.WriteData(6, data.addrate);
                MyLib.TempBoardObj.instance.OpenAnyBoard(TempBoardType.BUJIUNOVAGOT, myData3);
                BujiuManager.instance.CloseBujiuBoard();
                inputText.text = "";
                break;
            case 4:
                //不发通知，不给展示的，统一都扔掉啊
                break;
            case -2:
                ShowCodeWrongErrorTip();
                break;
            case -3:
                ShowNoLineOrTimeErrorTip();
                break;
            case -4: //每人每天送多少次的次数为0
                ShowNoLineOrTimeErrorTip();
                break;

        }


    }
    private void ShowSendedAddGoldSuccessTip(int goldNum)
    {

        // The gold amount is formatted by myAddPrefix and shown as a flash message, then the board
        // closes and the input is cleared.
        StaticValues.instance.CreateShineMes(StaticValues.myAddPrefix(goldNum));//创建提示文本面板

        CloseBujiuBoard();
        inputText.text = "";

    }
    //不存在该验证码，或者密生产，或者接收人进入错误
    private void ShowCodeWrongErrorTip()
    {
        sendingText.text = StaticValues.instance.BUJIU_SENDED_ERROR;
        sendingText.gameObject.SetActive(true);
        tipTime = 3f;
    }
    //不存在可接收的活动，或者未到开始时间，或者我方停用此活动
    private void ShowNoLineOrTimeErrorTip()
    {
        sendingText.text = StaticValues.instance.BUJIU_TIMEERROR;
        sendingText.gameObject.SetActive(true);
        tipTime = 3f;
    }

   


}
