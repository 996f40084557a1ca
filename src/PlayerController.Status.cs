/// <summary>
/// The player's status, which the animals read (catching, for one).
/// </summary>
public partial class PlayerController
{
    public PlayerStatus status;
}
