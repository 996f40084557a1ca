/// <summary>
/// What holds the player: ForceInputStop holds the player still.
/// </summary>
public enum PlayerStatus
{
    ForceInputStop
}
