using UnityEngine;

/// <summary>
/// Shows the game's ads. It lives on the launch scene's root object.
/// </summary>
public partial class MyAdManager : MonoBehaviour
{
    public static MyAdManager instance;

    public static MyAdManager Instance
    {
        get { return instance; }
    }

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The ad shown when child mode ends a play window.
    /// </summary>
    public void ShowHuobaad()
    {
        Debug.Log("Ad shown: huoba");
    }
}
