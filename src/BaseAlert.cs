using UnityEngine;

/// <summary>
/// An alert to the player.
/// </summary>
public class BaseAlert
{
    public static BaseAlert instance = new BaseAlert();

    public void ShowAlert(string msg)
    {
        Debug.Log(msg);
    }
}
