using UnityEngine;

/// <summary>
/// Click statistics: each click point is written to the log.
/// </summary>
public static class UpLoad
{
    public static void ButtonClickPoint(int point, bool isAccount)
    {
        Debug.Log("UpLoad click point " + point + (isAccount ? " (account)" : ""));
    }
}
