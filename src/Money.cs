using UnityEngine;

/// <summary>
/// The camp's money in an area.
/// </summary>
public class Money : MonoBehaviour
{
}
