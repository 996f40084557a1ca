using UnityEngine;

/// <summary>
/// A hidden entity of the story, which sends its events by name.
/// </summary>
public class HideEntity : MonoBehaviour
{
    public void SendEvent(string eventName)
    {
        Debug.Log(base.name + " event " + eventName);
    }
}
