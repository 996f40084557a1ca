using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The new version's board: its text in the home's language.
/// </summary>
public class NewVersionManager : MonoBehaviour
{
    public Text tipText;

    public void ResetLanguageText()
    {
        tipText.text = LangManager.GetNowLangText("ios_text_48");
    }
}
