using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tips at the top of the screen, and the home's boards by name.
/// </summary>
public class ActivityTopManager : MonoBehaviour
{
    public Dictionary<string, GameObject> boards = new Dictionary<string, GameObject>();

    /// <summary>
    /// The home's talk bubble shows while no board is open.
    /// </summary>
    public bool isTalkBoardShow => !boards.Values.Any(board => board.activeSelf);

    public void OpenBoard(string name)
    {
        boards[name].SetActive(true);
    }

    public void CloseBoard(string name)
    {
        boards[name].SetActive(false);
    }

    public void OpenSuccessBoard(string title, string text)
    {
        CallTip(title, text);
    }

    /// <summary>
    /// Whether this phone plays as an account; if not, the account board opens.
    /// </summary>
    public bool CheckPlayerLogin()
    {
        if (Net.Instance.uid > 0)
        {
            return true;
        }
        OpenBoard("Account");
        return false;
    }

    /// <summary>
    /// The season's top players; the home shows none.
    /// </summary>
    public void ReflashHegemonyInfo()
    {
    }

    public void ShowTryPlayGame()
    {
        HomeManager.instance.tryPlayGameBtn.SetActive(true);
    }

    /// <summary>
    /// Shows the title and the text for time seconds.
    /// </summary>
    public void CallTip(string title, string text, float time = 3f)
    {
        Text tip = new GameObject("activityTip").AddComponent<Text>();
        tip.transform.SetParent(this.transform, false);
        tip.text = title + " " + text;
        Destroy(tip.gameObject, time);
    }

    /// <summary>
    /// An alert with a title, a text and two buttons (alertNoBtn, alertYesBtn), either of which
    /// closes it.
    /// </summary>
    public void CallAlert(string title, string text, string no, string yes, int type)
    {
        Text alert = new GameObject("activityAlert").AddComponent<Text>();
        alert.transform.SetParent(this.transform, false);
        alert.text = title + " " + text;
        foreach (string label in new[] { no, yes })
        {
            Text button = new GameObject(label == no ? "alertNoBtn" : "alertYesBtn").AddComponent<Text>();
            button.transform.SetParent(alert.transform, false);
            button.text = label;
            button.gameObject.AddComponent<Button>().onClick.AddListener(() => Destroy(alert.gameObject));
        }
    }
}
