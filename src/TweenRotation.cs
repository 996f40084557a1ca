using UnityEngine;

/// <summary>
/// Turns an object over time; the things that shake hold one.
/// </summary>
public class TweenRotation : MonoBehaviour
{
}
