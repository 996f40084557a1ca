using UnityEngine;

/// <summary>
/// Asks the player to share the game.
/// </summary>
public class ScreenshotShareHelper : MonoBehaviour
{
    public static ScreenshotShareHelper Instance;

    public GameObject selectPathObj;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Opens the choice of where to share.
    /// </summary>
    public void OpenSelectPah()
    {
        this.selectPathObj.SetActive(true);
    }
}
