using System.Text;
using UnityEngine;

public class EnterGame : MonoBehaviour
{
    public GameObject iosObj;
    public GameObject androidObj;
    public GameObject androidCnObj;

    private float toTime = 5f;
    private bool hasTo;

    private void Awake()
    {
        // hasTo is still false here, so IsIosChineseSimple always takes the device-language path.
        var value = IsIosChineseSimple();
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            StatisticsSystem.instance.Init(1, value ? 1 : 0);
            iosObj.SetActive(value);
            // On iOS, a true value keeps later Update calls from reparsing the language.
            hasTo = value;
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            StatisticsSystem.instance.Init(2, value ? 1 : 0);
            androidObj.SetActive(!value);
            androidCnObj.SetActive(value);
            // Android waits 2.5 s instead of the default 5 s before leaving the launch screen.
            toTime = 2.5f;
        }
    }

    private bool IsIosChineseSimple()
    {
        var language = Application.systemLanguage;
        var bstrName = language.ToString();
        var bstrNameBuffer = new StringBuilder(512);
        if (!hasTo)
        {
            EncryptHashTable.Init();
            bstrName = EncryptHashTable.GetiPhoneLanguage();
            // Splits on '-' and rejoins all parts but the last, the region;
            // "zh-Hans-CN" becomes "zh-Hans".
            var _String1 = bstrName.Split("-"[0]);
            bstrNameBuffer.Append(_String1[0]);
            for (var i = 1; i < _String1.Length; i++)
            {
                if (i != (_String1.Length - 1))
                    bstrNameBuffer.Append("-" + _String1[i]);
            }

            bstrName = bstrNameBuffer.ToString();
        }

        // Chinese if Unity reports Chinese or the rebuilt name is exactly "zh-Hans" or "zh-Hant".
        return (language == SystemLanguage.Chinese || bstrName.Equals("zh-Hans") || bstrName.Equals("zh-Hant"));
    }

    private void Update()
    {
        toTime -= Time.deltaTime;
        // toTime is never reset, so LoadScene is called again every frame until the scene changes.
        if (toTime <= 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                ResManager.LoadScene(Application.identifier.Equals("com.example.sweep") && IsIosChineseSimple() ? 3 : 2);
            else
                ResManager.LoadScene(Application.identifier.Equals("com.happy.goodgame") ? 3 : 2);
        }
    }
}
