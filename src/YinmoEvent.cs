using UnityEngine;

/// <summary>
/// The player's exclamation mark over the head.
/// </summary>
public class YinmoEvent : MonoBehaviour
{
    public float showTanhaoTime;
}
