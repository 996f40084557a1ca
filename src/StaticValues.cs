using System.Linq;
using Events.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The boards' shared texts (from Resources/Lang.txt, in the current language), colours and
/// helpers: short messages, the exit of the game and its exit point.
/// </summary>
public class StaticValues
{
    public static StaticValues instance = new StaticValues();

    public string AGREE_PROJECT_USER = "https://legal.example/";
    public string AGREE_PRIVACY = "https://legal.example/";

    public string COLOR_TIP_NULL = "#FF5A5A";
    public string COLOR_TIP_SUCCESS = "#7DC438";

    public Vector4 COLOR_BACKUPITEM_NORMAL = new Vector4(0.8f, 0.3f, 0.3f, 1f);
    public Vector4 COLOR_BACKUPITEM_BONUS = new Vector4(1f, 0.8f, 0.2f, 1f);
    public Vector4 COLOR_BACKUPITEM_ATTACK = new Vector4(0.6f, 0.3f, 0.9f, 1f);

    public string[] HYKB_DiTuZhu = new string[3];
    public string[] HYKB_DiTuZhu_FirstImportant = new string[3];
    public string[] HYKB_DiTuZhu_SecondImportant = new string[3];

    private static string Text(string key)
    {
        return LangData.instance.GetStringByKey(key);
    }

    public string USER_NAME_NOT_BLANK => Text("USER_NAME_NOT_BLANK");
    public string USER_NAME_NOT_NUMBER => Text("USER_NAME_NOT_NUMBER");
    public string NICK_NAME_WRONG_LONG => Text("NICK_NAME_WRONG_LONG");
    public string PASSWORD_WRONG_LONG => Text("PASSWORD_WRONG_LONG");
    public string USER_NAME_WRONG_LONG => Text("USER_NAME_WRONG_LONG");
    public string NAME_NOT_ALLOW_NUMBER => Text("NAME_NOT_ALLOW_NUMBER");
    public string CHECK_NETWORK => Text("CHECK_NETWORK");
    public string UNKNOWN => Text("UNKNOWN");
    public string USERNAME_OR_PASSWORD_NEED => Text("USERNAME_OR_PASSWORD_NEED");
    public string PASSWORD_WRONG => Text("PASSWORD_WRONG");
    public string USER_NAME_WRONG => Text("USER_NAME_WRONG");
    public string EMAIL_FORMAT_WRONG => Text("EMAIL_FORMAT_WRONG");
    public string EMAIL_SEND_SUCCESS => Text("EMAIL_SEND_SUCCESS");
    public string EMAIL_NOT_FORMAT => Text("EMAIL_NOT_FORMAT");
    public string EMAIL_SEND_ERROR_4 => Text("EMAIL_SEND_ERROR_4");
    public string BUJIU_SENDING => Text("BUJIU_SENDING");
    public string BUJIU_SENDED_ERROR => Text("BUJIU_SENDED_ERROR");
    public string BUJIU_HAS_USED => Text("BUJIU_HAS_USED");
    public string BUJIU_HAS_USED_TYPED => Text("BUJIU_HAS_USED_TYPED");
    public string BUJIU_SUCCESS => Text("BUJIU_SUCCESS");
    public string BUJIU_TIMEERROR => Text("BUJIU_TIMEERROR");
    public string BUJIU_MEGA_GOT => Text("BUJIU_MEGA_GOT");
    public string BUJIU_NOVA_GOT => Text("BUJIU_NOVA_GOT");
    public string MIGUAN_ORDER_ERROR => Text("MIGUAN_ORDER_ERROR");
    public string PAY_SUCCESS => Text("PAY_SUCCESS");

    /// <summary>
    /// The gold gained, as it is announced.
    /// </summary>
    public static string myAddPrefix(int num)
    {
        return string.Format(Text("GOLD_ADD"), num);
    }

    /// <summary>
    /// Whether the text is all digits.
    /// </summary>
    public bool ifNumber(string text)
    {
        return !string.IsNullOrEmpty(text) && text.All(c => c >= '0' && c <= '9');
    }

    /// <summary>
    /// The stand-in has no screen layout: every point falls on the board.
    /// </summary>
    public bool IfBackRange(Vector3 point)
    {
        return true;
    }

    /// <summary>
    /// Shows the board's back image, which washes out the screen behind it.
    /// </summary>
    public void SetWashOut(GameObject board, GameObject backImage)
    {
        backImage.SetActive(true);
    }

    /// <summary>
    /// A short message on the screen for 3 seconds.
    /// </summary>
    public void CreateShineMes(string mes)
    {
        GameObject shine = new GameObject("shineMes");
        shine.AddComponent<RectTransform>();
        shine.AddComponent<Text>().text = mes;
        Object.Destroy(shine, 3f);
    }

    public void PlayStaticEffect(string name)
    {
        AudioManager.instance.AudioPlayFromPath(name);
    }

    public void OpenUrl(string url, System.Action back, bool inGame)
    {
        Application.OpenURL(url);
        if (back != null)
        {
            back();
        }
    }

    /// <summary>
    /// Keeps where and when the player left the game.
    /// </summary>
    public void SaveExitHistory()
    {
        PlayerPrefs.SetString("exitHistory", SceneManager.GetActiveScene().name + " " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The game opens no web page, so there is no page history to reload.
    /// </summary>
    public void ReloadWebHistory()
    {
    }

    public void ConfirmExit()
    {
        Application.Quit();
    }
}
