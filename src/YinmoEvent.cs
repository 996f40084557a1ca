using UnityEngine;

/// <summary>
/// The player's exclamation mark over the head.
/// </summary>
public class YinmoEvent : MonoBehaviour
{
    public float showTanhaoTime;

    /// <summary>
    /// The step of the player's story scene (quest 631's status; 2 once it is over).
    /// </summary>
    public int taskType;
}
