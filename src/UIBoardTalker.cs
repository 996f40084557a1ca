using Events.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The words said on the HUD: ShowWord shows the text of a LangData key.
/// </summary>
public class UIBoardTalker : MonoBehaviour
{
    public static UIBoardTalker instance;

    public Text wordText;

    private void Awake()
    {
        instance = this;
    }

    public void ShowWord(string key)
    {
        this.wordText.text = LangData.instance.GetStringByKey(key);
        this.wordText.gameObject.SetActive(true);
    }
}
