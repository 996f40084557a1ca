/*
 * Drives the account panel: a chooser that leads to a login page or a registration page, a
 * forgot-password page that binds an email, and the privacy-agreement box. Button handlers check
 * the input locally, then start coroutines that post a form to Net.Instance.host and map the JSON
 * code to a localized message or continue the sign-in. The posting flag links them: it is set when
 * a request starts, and while it is true Update leaves Net.Instance.noticeInfos alone. Once
 * posting is false and notices have arrived, Update hides this panel and opens the account detail
 * view. Update also counts down the three error labels and rewrites texts when the language
 * changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Net.Security;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.UI;

/// <summary>
/// The static instance holds the panel that woke last, because Awake overwrites it.
/// </summary>
public class AccountLoginManager: MonoBehaviour
{
    //public

    public static AccountLoginManager instance;

    //引用

    public GameObject backImage; //背景图，当按下时，进行关闭
    /// <summary>
    /// choseObj, loginObj and newObj are the chooser and its two pages; OpenLogin and OpenNew each
    /// show one page and hide the chooser.
    /// </summary>
    public GameObject choseObj;
    public GameObject loginObj;
    public GameObject newObj;
    public GameObject resetPassObj;

    /// <summary>
    /// Taken from this GameObject in Awake and played on page changes and closes, so an AudioSource
    /// must be attached to the same object.
    /// </summary>
    private AudioSource pageSource; //翻页音效


    //声明用引用

    public InputField newInputUserName;

    public  InputField newInputPassWord;

    public InputField newInputNickName;

    public GameObject newLoadingImage; //等待加载时的元素

    public Text newInputErrorText;

    /// <summary>
    /// Seconds left before newInputErrorText is hidden again; ShowErrorText sets it to 3 and Update
    /// counts it down to 0.
    /// </summary>
    private float errorTime;

    /// <summary>
    /// Set when a register, login or email request starts. It is cleared when a register or login
    /// request fails, by the email coroutine once any answer arrives, or by Init. While it is true,
    /// Update will not consume noticeInfos and the register and login coroutines keep waiting.
    /// </summary>
    private bool posting; //是否加载中

    /// <summary>
    /// When set, ShowAccountDetail also enables the LobbyBoard component on this object; CloseBoard
    /// decides home mode from the object's name instead.
    /// </summary>
    public bool isHome;

    //登录用引用
    public InputField loginInputUserName;
    public InputField loginInputPassWord;
    public GameObject loginLoadingImage;
    public Text loginInputErrorText;
    private float loginErrorTime;

    //语言文本
    public LangTextCls[] langTexts;
    /// <summary>
    /// The language last applied to langTexts; Update compares it with Net.Instance.langObj every
    /// frame and rewrites the texts when they differ.
    /// </summary>
    private Language lastLang;
    private bool hasOpen;

    //忘记密码相关
    public InputField bindEmailInput;
    public Text emailErrorText;
    private float emailErrorTime;
    public GameObject emailLoadingImage;
    
    //用户协议和隐私协议
    public GameObject yinsiBoxObj;
    public Image agreeYinsiImage;
    /// <summary>
    /// Set in Awake for the hykb project and cleared by ChoseYinsiAgree.
    /// </summary>
    private bool needYinsiAgree;


    //确认是否要重置
    public void SureIfReset(string userName,int uid)
    {
        // The reset check runs as a coroutine owned by this component, so this GameObject must be
        // active for it to start.
        StartCoroutine(MyLib.AccountRequest.SetNeedReset(userName, uid));
    }


    




    #region 初始化

    void Awake()
    {
        instance = this;
        pageSource = GetComponent<AudioSource>();
        Init();
        // Recording the current language before applying it keeps Update from rewriting the same
        // texts again on the next frame.
        lastLang = Net.Instance.langObj;
        ResetLangContext();
        
        if (Net.Instance.project == "hykb")
            needYinsiAgree = true;
    }


    void Update()
    {
        //当按住back时关闭
        if (Input.GetMouseButtonDown(1))
        {
            // A right-button press closes the panel only while the backdrop is shown and the
            // pointer is outside the range that IfBackRange accepts; presses inside that range
            // only log.
            if (backImage.activeSelf)
            {
                Debug.Log("有物体，开始判断");
                if (StaticValues.instance.IfBackRange(Input.mousePosition))
                {
                    Debug.Log("在RANGE内部");
                }
                else
                {
                    Debug.Log("关闭");
                    gameObject.SetActive(false);
                    pageSource.Play();
                }
            }
        }

        // Each of the three error labels has its own countdown. When a countdown reaches zero it
        // is clamped to 0 and its label is hidden, so a new message always restarts the full 3
        // seconds.
        if (errorTime > 0)
        {
            errorTime -= Time.deltaTime;
            if (errorTime <= 0)
            {
                errorTime = 0;
                newInputErrorText.gameObject.SetActive(false);
            }
        }

        if (loginErrorTime > 0)
        {
            loginErrorTime -= Time.deltaTime;
            if (loginErrorTime <= 0)
            {
                loginErrorTime = 0;
                loginInputErrorText.gameObject.SetActive(false);
            }
        }

        if (emailErrorTime > 0)
        {
            emailErrorTime -= Time.deltaTime;
            if (emailErrorTime <= 0)
            {
                emailErrorTime = 0;
                emailErrorText.gameObject.SetActive(false);
            }
        }



        // Notices arriving mean the account is signed in. They are consumed once by nulling them,
        // so the detail view opens a single time, and only after posting has been cleared.
        if (!posting && Net.Instance.noticeInfos != null)
        {
            Net.Instance.noticeInfos = null;
            ShowAccountDetail();
        }

        if (lastLang != Net.Instance.langObj)
        {
            lastLang = Net.Instance.langObj;
            ResetLangContext();
        }
    }



    //初始化状态
    public void Init()
    {

        // Returns every page to its idle state: no error labels, no loading spinners and posting
        // cleared. It runs from Awake and again after a successful login.
        StaticValues.instance.SetWashOut(gameObject, backImage);

      
        newInputErrorText.gameObject.SetActive(false);
        loginInputErrorText.gameObject.SetActive(false);
        emailErrorText.gameObject.SetActive(false);

        newLoadingImage.SetActive(false);
        loginLoadingImage.SetActive(false);
        emailLoadingImage.SetActive(false);

        posting = false;


    }

    /// <summary>
    /// 选择后进登录页
    /// </summary>
    public void OpenLogin()
    {
        pageSource.Play();
        loginObj.SetActive(true);
        choseObj.SetActive(false);
    }

    /// <summary>
    /// 选择后进入注册页
    /// </summary>
    public void OpenNew()
    {

        pageSource.Play();
        newObj.SetActive(true);
        choseObj.SetActive(false);
    }


    /// <summary>
    /// 点击选择隐私协议
    /// </summary>
    public void ChoseYinsiAgree()
    {
        // The click is recorded as point 4 only when the agreement is accepted from the
        // registration page.
        if (newObj.activeSelf)
            UpLoad.ButtonClickPoint(4, false);

        needYinsiAgree = false;
        yinsiBoxObj.SetActive(false);
    }


    /// <summary>
    /// 打开用户协议
    /// </summary>
    public void OpenYonghuxieyi()
    {
        // Both agreement links go through TipBoard with type 2, passing the agreement key and the
        // current project.
        Net.Instance.TipBoard(2, StaticValues.instance.AGREE_PROJECT_USER, Net.Instance.project);
    }


    /// <summary>
    /// 打开隐私政策
    /// </summary>
    public void OpenYinsiZhengce()
    {
        Net.Instance.TipBoard(2, StaticValues.instance.AGREE_PRIVACY, Net.Instance.project);
    }

    #endregion



    #region 打开并关闭面板

    /// <summary>
    /// 按下遗忘密码按键
    /// </summary>
    public void OpenResetBoard()
    {
        UpLoad.ButtonClickPoint(2, true);
        resetPassObj.SetActive(true);
    }


    /// <summary>
    /// 关闭面板
    /// </summary>
    public void CloseBoard()
    {

        // The current account is backed up for this project, player id and uid before the panel
        // hides.
        StartCoroutine(MyLib.AccountRequest.SaveBackUp(Net.Instance.project, Net.Instance.playerId, Net.Instance.uid)); //保存当前账号
        // This local flag comes from the GameObject's name, not from the isHome field.
        bool isHome = gameObject.name == "HomeLoginBoardUI" ? true : false;

        gameObject.SetActive(false);
        pageSource.Play();

        if (isHome == true)
        {
            Debug.Log("这里还没有完成吧，是创建角色界面，关闭后还应返回到主界面");
        }

    }

    #endregion


    #region 注册账号

    //注册账号
    public void RegisterAccount()
    {
        //先取值，并判断有效性
        int errorCode = 0; //校验不通过时，置为对应的错误编号

        // Checks run in a fixed order and the first failure wins. An empty nickname gives code 1,
        // and a nickname that starts with '_' or with a character ifNumber accepts gives 20. Only
        // after that are password length (6-20, code 8), nickname length (2-10, code 3), username
        // length (6-20, code 4) and a nickname ifNumber accepts (code 2) tried. For example,
        // nickname "ab" with a 5-character password yields 8, even if the username is also too
        // short.
        if (newInputNickName.text.Length > 0)
        {
            char nickFirst = newInputNickName.text[0];
            if (nickFirst == '_' || StaticValues.instance.ifNumber(nickFirst.ToString()))
            {
                //不允许以 _ 或是数字开头
                errorCode = 20;
            }
        }else
        {
            errorCode = 1;
        }

        if (errorCode == 0)
        {
            if ((newInputPassWord.text.Length < 6 || newInputPassWord.text.Length > 20))
            {
                //密码长度不满足
                errorCode = 8;
            }
            else if (newInputNickName.text.Length < 2 || newInputNickName.text.Length > 10)
            {
                errorCode = 3;
            }
            else if (newInputUserName.text.Length < 6 || newInputUserName.text.Length > 20)
            {
                //用户名长度不满足
                errorCode = 4;
            }else if (StaticValues.instance.ifNumber(newInputNickName.text))
            {
                //昵称不可都为数字
                errorCode = 2;
            }
        }


        //字符不满足要求时
        string info="";
        // Each error code maps to a localized StaticValues string; code 0 leaves info empty and
        // goes on to the request.
        switch (errorCode)
        {
            case 0:
                info = "";
                break;
            case 1:
                info = StaticValues.instance.USER_NAME_NOT_BLANK;
                break;
            case 2:
                info = StaticValues.instance.USER_NAME_NOT_NUMBER;
                break;
            case 3:
                info = StaticValues.instance.NICK_NAME_WRONG_LONG;
                break;
            case 8:
                info = StaticValues.instance.PASSWORD_WRONG_LONG;
                break;
            case 4:
                info = StaticValues.instance.USER_NAME_WRONG_LONG;
                break;
            case 20:
                info = StaticValues.instance.NAME_NOT_ALLOW_NUMBER;
                //不允许用下划线和数字开头！
                break;
        }

        if (errorCode != 0)
        {
            ShowErrorText(info);
            return;
        }



        Debug.Log("验证通过，will open it");

        // The coroutine runs synchronously only up to its first yield on the web request, so
        // setting posting right after starting it is still in time for the wait loop later on.
        StartCoroutine(RequestRegister(newInputUserName.text,newInputPassWord.text,newInputNickName.text));

        posting = true;
        newLoadingImage.SetActive(true);
    }


    /// <summary>
    /// 展示错误文字
    /// </summary>
    private void ShowErrorText(string msg)
    {
        // Shows msg under the registration form; Update hides it once errorTime runs out after 3
        // seconds.
        newInputErrorText.text = msg;
        newInputErrorText.gameObject.SetActive(true);
        errorTime = 3;
    }




    IEnumerator RequestRegister(string username, string password,string nickname)
    {
        // Posts username, password, nickname, project and version as a form to create_account on
        // the configured host.
        string url = Net.Instance.host + "create_account";

        WWWForm form = new WWWForm();
        form.AddField("username", username);
        form.AddField("password", password);
        form.AddField("nickname", nickname);
        form.AddField("project", Net.Instance.project);
        form.AddField("version", Net.Instance.version);

        UnityWebRequest request = UnityWebRequest.Post(url, form);

        yield return request.SendWebRequest();

        // On a transport or HTTP error, the form is unlocked by clearing posting and hiding the
        // spinner, so the user can try again.
        if (request.isHttpError || request.isNetworkError)
        {
            Debug.Log(request.error);
            ShowErrorText(StaticValues.instance.CHECK_NETWORK);
            posting = false;
            newLoadingImage.SetActive(false);
        }
        else
        {
            string html = request.downloadHandler.text;
            // These defaults stay in place if the body is not valid JSON, because
            // JsonUtility.FromJson throws and the catch ignores it. Code -1 then maps to the
            // network message, so an HTML page returned with status 200 is shown as CHECK_NETWORK.
            int code = -1;
            int code2 = -1;
            string errorMsg = "";
            string warning = "";
            int uid = 0;
            string msg;
            MyLib.Ashx.SlotLoginBack data;
            try
            {
                data = JsonUtility.FromJson<MyLib.Ashx.SlotLoginBack>(html);
                code = data.code;
                code2 = data.code2;
                errorMsg = data.errormsg;
                warning = data.warning;
                uid = data.uid;
            }
            catch (Exception exception)
            {

            }

            msg = "";
            // Code 1 is success, -3, -4 and -5 are length errors, and -6 and -7 show the server's
            // own errormsg. Only a negative code is treated as failure, so a positive code other
            // than 1 still continues down the success path.
            switch (code)
            {
                case 1:
                    msg = "";
                    break;
                case -1:
                    msg = StaticValues.instance.CHECK_NETWORK;
                    break;
                case -3:
                    msg = StaticValues.instance.PASSWORD_WRONG_LONG;
                    break;
                case -4:
                    msg = StaticValues.instance.USER_NAME_WRONG_LONG;
                    break;
                case -5:
                    msg = StaticValues.instance.NICK_NAME_WRONG_LONG;
                    break;
                case -6:
                    msg = errorMsg;
                    break;
                case -7:
                    msg = errorMsg;
                    break;
                default:
                    msg = StaticValues.instance.UNKNOWN;
                    break;
            }

            if (code < 0)
            {
                ShowErrorText(msg);
                posting = false;
                newLoadingImage.SetActive(false);
            }
            else
            {

                // For hykb with gameCode 5, the new uid is stored and handed on by opening a URL
                // scheme that carries it. The coroutine ends here with posting still set and the
                // spinner still shown.
                if (Net.Instance.project == "hykb" && Net.Instance.gameCode == 5)
                {
                	//获取到注册的id后，还需要对接合作方的登录机制
                    Net.Instance.hykbHeadresUid = uid;
                    Net.Instance.TalkingdataAppLogin();
                    Application.OpenURL("telveza://userid=" +uid.ToString() + "&level=1");
                    yield break;
                }


                //遍历已有存档，并将已有存档暂存 以及，将  当前存档写入数据库
                StartCoroutine(MyLib.AccountRequest.AppCreateAccount(Net.Instance.playerId, uid));

                // Waits frame by frame until something clears posting, such as Init; until then
                // Update leaves noticeInfos untouched.
                while (posting)
                {
                    yield return null;
                }

                //若还没有登录成功，再执行加载账户操作
                if (Net.Instance.noticeInfos == null)
                {
                    // If no notices arrived while waiting, the player id is switched to the new
                    // uid and the account details are reloaded from the server.
                    Net.Instance.UpdatePlayerIdTo(uid);
                    StartCoroutine(MyLib.AccountRequest.AppReloadAccountDetail(Net.Instance.playerId, false));
                }

            }
        }

    }



    /// <summary>
    /// 尝试登录账号
    /// </summary>
    public void LoginAccount()
    {
        // Both fields only need to be non-empty here; any other rejection comes back from the
        // server as -6 or -7.
        if (loginInputUserName.text.Length>0 && loginInputPassWord.text.Length > 0)
        {
            StartCoroutine(RequestLogin(loginInputUserName.text, loginInputPassWord.text));
            posting = true;
            loginLoadingImage.SetActive(true);
        }
        else
        {
            ShowLoginErrorText(StaticValues.instance.USERNAME_OR_PASSWORD_NEED);
        }

        // Click point 1 is recorded whether or not the request was sent.
        UpLoad.ButtonClickPoint(1, true);
    }


    /// <summary>
    /// Login-page counterpart of ShowErrorText, with its own 3-second timer counted down in Update.
    /// </summary>
    private void ShowLoginErrorText(string msg)
    {
        loginInputErrorText.text = msg;
        loginInputErrorText.gameObject.SetActive(true);
        loginErrorTime = 3;
    }

    /// <summary>
    /// Follows the same flow as RequestRegister but posts to login_account, sends no nickname and
    /// skips the AppCreateAccount step. An unparsable body again leaves code at -1.
    /// </summary>
    IEnumerator RequestLogin(string username, string password)
    {
        string url = Net.Instance.host + "login_account";

        WWWForm form = new WWWForm();
        form.AddField("username", username);
        form.AddField("password", password);
        form.AddField("project", Net.Instance.project);
        form.AddField("version", Net.Instance.version);

        UnityWebRequest request = UnityWebRequest.Post(url, form);

        yield return request.SendWebRequest();

        if (request.isHttpError || request.isNetworkError)
        {
            Debug.Log(request.error);
            ShowLoginErrorText(StaticValues.instance.CHECK_NETWORK);
            posting = false;
            loginLoadingImage.SetActive(false);
        }
        else
        {
            string html = request.downloadHandler.text;
            int code = -1;
            int code2 = -1;
            string errorMsg = "";
            string warning = "";
            int uid = 0;
            string msg;
            MyLib.Ashx.SlotLoginBack data;
            try
            {
                data = JsonUtility.FromJson<MyLib.Ashx.SlotLoginBack>(html);
                code = data.code;
                code2 = data.code2;
                errorMsg = data.errormsg;
                warning = data.warning;
                uid = data.uid;
            }
            catch (Exception exception)
            {

            }

            msg = "";
            switch (code)
            {
                case 1:
                    msg = "";
                    break;
                case -1:
                    msg = StaticValues.instance.CHECK_NETWORK;
                    break;
                case -6:
                    msg = StaticValues.instance.PASSWORD_WRONG;
                    break;
                case -7:
                    msg = StaticValues.instance.USER_NAME_WRONG;
                    break;
                default:
                    msg = StaticValues.instance.UNKNOWN;
                    break;
            }

            if (code < 0)
            {
                ShowLoginErrorText(msg);
                posting = false;
                loginLoadingImage.SetActive(false);
            }
            else
            {
            	
                // Uses the same external hand-off as registration for hykb with gameCode 5, ending
                // before Init runs.
                if (Net.Instance.project == "hykb" && Net.Instance.gameCode == 5)
                {
                	//获取到注册的id后，还需要对接合作方的登录机制
                    Net.Instance.hykbHeadresUid = uid;
                    Net.Instance.TalkingdataAppLogin();
                    Application.OpenURL("telveza://userid=" +uid.ToString() + "&level=1");
                    yield break;
                }
            	
                Init(); // logged in: the wait ends
                while (posting)
                {
                    yield return null;
                }

                //若还没有登录成功，再执行加载账户操作
                if (Net.Instance.noticeInfos == null)
                {
                    Net.Instance.UpdatePlayerIdTo(uid);//只有HOME界面时 uid才是有用的
                    StartCoroutine(MyLib.AccountRequest.AppReloadAccountDetail(Net.Instance.playerId, false));
                }
            }
        }

    }


    #endregion


    #region 绑定邮箱


    /// <summary>
    /// 由绑定邮箱输入框提交时
    /// </summary>
    public void SubmitBindEmail()
    {
        //验证输入框规则是否满足
        if (!bindEmailInput.text.Contains("@") || bindEmailInput.text.Length<6 || bindEmailInput.text.Split('@')[0].Length<2)
        {
            ShowEmailErrorText(StaticValues.instance.EMAIL_FORMAT_WRONG,false);
            return;
        }

        if (bindEmailInput.text.Length>30 || bindEmailInput.text.Split('@')[0].Length>16)
        {
            ShowEmailErrorText(StaticValues.instance.EMAIL_FORMAT_WRONG, false);
            return;
        }


        StartCoroutine(RequestMailForget(bindEmailInput.text));
        posting = true;
        emailLoadingImage.SetActive(true);
    }


    IEnumerator RequestMailForget(string mail)
    {
        // The account name comes from the locally saved account, not from the login form, and is
        // posted together with the mail to forget_account.
        string username = XmlManager.instance.account.userName;
        string url = Net.Instance.host + "forget_account";

        WWWForm form = new WWWForm();
        form.AddField("username", username);
        form.AddField("mail", mail);
        form.AddField("project", Net.Instance.project);
        form.AddField("version", Net.Instance.version);

        UnityWebRequest request = UnityWebRequest.Post(url, form);

        yield return request.SendWebRequest();

        // posting and the spinner are cleared as soon as any response arrives, before the response
        // is checked.
        posting = false;

        emailLoadingImage.SetActive(false);

        // Any result other than Success, such as a timeout or an HTTP error, shows the network
        // message in the failure colour.
        if (request.result != UnityWebRequest.Result.Success)
        {
            ShowEmailErrorText(StaticValues.instance.CHECK_NETWORK,false);
        }
        else
        {
            string html = request.downloadHandler.text;
            // If the body cannot be parsed, code stays -1, falls to the default branch and is
            // shown as UNKNOWN.
            int code = -1;
            int code2 = -1;
            string errorMsg = "";
            string warning = "";
            int uid = 0;
            string msg;
            MyLib.Ashx.SlotLoginBack data;
            try
            {
                data = JsonUtility.FromJson<MyLib.Ashx.SlotLoginBack>(html);
                code = data.code;
                code2 = data.code2;
                errorMsg = data.errormsg;
                warning = data.warning;
                uid = data.uid;

            }
            catch (Exception exception)
            {

            }

            msg = "";

            // Code 1 means the mail was sent, 4 means a bad address, and 6 maps to
            // EMAIL_SEND_ERROR_4; any other code shows UNKNOWN.
            switch (code)
            {
                case 1:
                    msg = StaticValues.instance.EMAIL_SEND_SUCCESS;
                    break;
                case 4:
                    msg = StaticValues.instance.EMAIL_NOT_FORMAT;
                    break;
                case 6:
                    msg = StaticValues.instance.EMAIL_SEND_ERROR_4;//直接在服务器判断是否填写过，但这个时候不用告诉他，因为不可能输入自己之前填过的邮箱发送邮件的，而是要优化发送2号码邮件（没有修改密码的）
                    break;

                default:
                    msg = StaticValues.instance.UNKNOWN;
                    break;
            }

            if (code!=1)
            {
                ShowEmailErrorText(msg,false);
            }
            else
            {
                //发送成功
                ShowEmailErrorText(msg,true);

                //发送成功之后
                XmlManager.instance.account.bindEmail = true;
                // On success, the local account is marked as bound and verified with the address
                // from the input field, then saved to XML.
                XmlManager.instance.account.email = bindEmailInput.text;
                XmlManager.instance.account.emailVerFlag = true;
                XmlManager.instance.saveXml();
            }



        }

    }

    //展示错误文本
    private void ShowEmailErrorText(string msg,bool isSuccess)
    {
        // Failure and success messages share one label; only the colour passed to
        // HasColorDifferent differs, and the label hides after 3 seconds.
        emailErrorText.text = msg;
        if (isSuccess == false)
            emailErrorText.GetComponent<HasColorDifferent>().WriteSceneDetail(StaticValues.instance.COLOR_TIP_NULL);
        else
            emailErrorText.GetComponent<HasColorDifferent>().WriteSceneDetail(StaticValues.instance.COLOR_TIP_SUCCESS);

        emailErrorText.gameObject.SetActive(true);
        emailErrorTime = 3;
    }







    #endregion







    /// <summary>
    /// 出现个人详细信息界面
    /// </summary>
    private void ShowAccountDetail()
    {
        Debug.Log("展示账户详细信息界面");
        // Reached from Update once notices exist and posting is false. It refreshes the mail
        // red-dot state, hides this panel and opens the account detail view with an empty title
        // and the self-save flag set.
        if (isHome)
            gameObject.GetComponent<LobbyBoard>().enabled = true;

        CenterRedCenter.instance.CheckMailRedCenter2();
        CenterRedCenter.instance.CloseMailRed2();


        gameObject.SetActive(false); //关闭自身

        AccountDetailHolder.instance.titleText.text = "";
        AccountDetailHolder.instance.OpenAccountDetail();
        AccountDetailHolder.instance.SetSelfSaveFlag(true);
    }


    #region 语言表相关

    //进入语言上下文
    private void ResetLangContext()
    {
        // Null entries in langTexts are skipped, so unassigned slots are allowed.
        for (int i = 0; i < langTexts.Length; i++)
        {
            LangTextCls langText = langTexts[i];
            if (langText != null) langText.WriteContent();
        }
    }

    #endregion
}
