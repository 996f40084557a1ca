using UnityEngine;

/// <summary>
/// Plays a sound when the pointer is over its object.
/// </summary>
public class ButtonHoverVoice : MonoBehaviour
{
}
