using UnityEngine;

/// <summary>
/// The player's own walking, which the story switches off while it moves the player.
/// </summary>
public class PlayerMove : MonoBehaviour
{
}
