/// <summary>
/// What the player is doing, as the animals see it, and what holds the player (ForceInputStop holds it still).
/// </summary>
public enum PlayerStatus
{
    STATE_NORMAL,
    STATE_CATCH,
    ForceInputStop
}
