using UnityEngine;

/// <summary>
/// A fork on fire.
/// </summary>
public class OnFireFork : MonoBehaviour
{
}
