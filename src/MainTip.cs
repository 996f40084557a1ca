using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The home's main tip: its text in the home's language.
/// </summary>
public class MainTip : MonoBehaviour
{
    public Text tipText;

    public string key = "";

    public void ResetLanguageText()
    {
        tipText.text = LangManager.GetNowLangText(key);
    }
}
