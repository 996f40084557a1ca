/*
 * Shows and hides an Android notice board. Closing it reloads the saved web progress through
 * StaticValues, while KnowItNow saves the exit progress and then confirms the exit.
 */
using UnityEngine;

public class AndroidTipManager : MonoBehaviour
{

    public static AndroidTipManager instance;


    public GameObject board;


    public LangTextCls[] langTexts;
    private Language lastLang;
    private bool hasOpen;

    private void Awake()
    {
        instance = this;
        lastLang = Net.Instance.langObj;
    }



    #region 基础操作

    public void OpenBoard()
    {
        board.SetActive(true);
    }

    public void CloseBoard()
    {
        board.SetActive(false);
        StaticValues.instance.ReloadWebHistory();//读取上次关闭时的进度
    }

    public void KnowItNow()
    {
        StaticValues.instance.SaveExitHistory();
        StaticValues.instance.ConfirmExit();
    }



    #endregion


    #region 语言表相关

    //进入语言上下文
    private void ResetLangContext()
    {
        // Does nothing until Languages.Ctx exists. Otherwise it rewrites each non-null text and
        // has the context fix the text components under this object.
        if (Languages.Ctx == null)
            return;
        Debug.Log("进入语言改动！");
        for (int i = 0; i < langTexts.Length; i++)
        {
            LangTextCls langText = langTexts[i];
            if (langText != null) langText.WriteContent();
        }
        Languages.Ctx.FixTextComponentOnEnable(gameObject);

    }

    #endregion
}
