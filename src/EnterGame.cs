/*
 * Runs the splash scene. On start it reports the platform and whether the device language counts
 * as Chinese to StatisticsSystem, and shows the matching logo object. After a countdown it loads
 * scene 3 or 2. IsIosChineseSimple first runs in Awake, before hasTo is set, so that first call
 * always takes the EncryptHashTable path.
 */
using System.Text;
using UnityEngine;

public class EnterGame : MonoBehaviour
{
    public GameObject iosObj;
    public GameObject androidObj;
    public GameObject androidCnObj;

    /// <summary>
    /// Delay in seconds before the scene switch: 5 by default, cut to 2.5 on Android.
    /// </summary>
    private float toTime = 5f;
    /// <summary>
    /// On iOS this is set to the language result; while it is true, later calls to
    /// IsIosChineseSimple skip the EncryptHashTable lookup.
    /// </summary>
    private bool hasTo;

    private void Awake()
    {
        var isChinese = IsIosChineseSimple();
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // The first argument is 1 on iOS and 2 on Android; the second is 1 when the language
            // counts as Chinese.
            StatisticsSystem.instance.Init(1, isChinese ? 1 : 0);
            iosObj.SetActive(isChinese);
            hasTo = isChinese;
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            StatisticsSystem.instance.Init(2, isChinese ? 1 : 0);
            androidObj.SetActive(!isChinese);
            androidCnObj.SetActive(isChinese);
            toTime = 2.5f;
        }
    }

    private bool IsIosChineseSimple()
    {
        var language = Application.systemLanguage;
        var languageName = language.ToString();
        var languageNameBuffer = new StringBuilder(512);
        if (!hasTo)
        {
            EncryptHashTable.Init();
            languageName = EncryptHashTable.GetiPhoneLanguage();
            // Splits on '-' and rejoins all parts but the last, the region;
            // "zh-Hans-CN" becomes "zh-Hans".
            var parts = languageName.Split("-"[0]);
            languageNameBuffer.Append(parts[0]);
            for (var i = 1; i < parts.Length; i++)
            {
                if (i != (parts.Length - 1))
                    languageNameBuffer.Append("-" + parts[i]);
            }

            languageName = languageNameBuffer.ToString();
        }

        // True when Unity reports Chinese, or when the trimmed tag is exactly "zh-Hans" or
        // "zh-Hant". A tag with no region fails: "zh-Hans" splits into two parts, drops the last
        // one and becomes "zh".
        return (language == SystemLanguage.Chinese || languageName.Equals("zh-Hans") || languageName.Equals("zh-Hant"));
    }

    private void Update()
    {
        toTime -= Time.deltaTime;
        if (toTime <= 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                ResManager.LoadScene(Application.identifier.Equals("com.example.sweep") && IsIosChineseSimple() ? 3 : 2);
            else
                ResManager.LoadScene(Application.identifier.Equals("com.happy.goodgame") ? 3 : 2);
        }
    }
}
