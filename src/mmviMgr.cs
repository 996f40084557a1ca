using System.Collections;
using UnityEngine;

/// <summary>
/// The game's analytics: an event is logged with its data.
/// </summary>
public class mmviMgr
{
    private static mmviMgr instance = new mmviMgr();

    public static mmviMgr GetInstance()
    {
        return instance;
    }

    public void ADClick(string eventName, Hashtable data)
    {
        Debug.Log("event " + eventName);
    }
}
