/// <summary>
/// What the player is doing, as the animals see it.
/// </summary>
public enum PlayerStatus
{
    STATE_NORMAL,
    STATE_CATCH
}
