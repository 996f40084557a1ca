using UnityEngine;

/// <summary>
/// The placement box of a thing the player puts down.
/// </summary>
public partial class BoxInput : MonoBehaviour
{
}
