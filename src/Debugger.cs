using UnityEngine;

/// <summary>
/// A log line under a tag.
/// </summary>
public static class Debugger
{
    public static void Log(string msg, string tag)
    {
        Debug.Log(tag + " " + msg);
    }
}
