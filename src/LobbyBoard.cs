using UnityEngine;

/// <summary>
/// Marks a board of the home menu (the lobby) as shown over it.
/// </summary>
public class LobbyBoard : MonoBehaviour
{
}
