using UnityEngine;

/// <summary>
/// Short messages to the player.
/// </summary>
public class UiToastMgr
{
    public static UiToastMgr Instance = new UiToastMgr();

    public void ShowToastMessage(string msg, float time)
    {
        Debug.Log(msg);
    }
}
