using UnityEngine;

/// <summary>
/// Spins its object while enabled.
/// </summary>
public class ObjectRotating : MonoBehaviour
{
}
