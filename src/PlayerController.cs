using UnityEngine;

/// <summary>
/// The player's counts in the level, such as the fires built.
/// </summary>
public partial class PlayerController : MonoBehaviour
{
    public static PlayerController instance;

    public PlayerArguments playerArguments = new PlayerArguments();

    private void Awake()
    {
        instance = this;
    }

    public PlayerArguments GetPlayerArguments()
    {
        return this.playerArguments;
    }
}
