using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The family's requests to the player, shown on the HUD (askText).
/// </summary>
public class InteractionManager : MonoBehaviour
{
    public static InteractionManager Instance;

    public Text askText;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Shows a request of the way (1: to eat) from id (1 the companion, 2 her child); result 1 when
    /// the one asking is the one played, else 2; text adds to it.
    /// </summary>
    public void AutoAsk(string result, string text, int way, int id)
    {
        askText.text = LangManager.GetNowLangText("auto_ask_" + way + "_" + id) + text;
        askText.gameObject.SetActive(true);
        Debug.Log("AutoAsk way " + way + " id " + id + " result " + result);
    }
}
