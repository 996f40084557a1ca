/// <summary>
/// The player's kind of fighter; None throws zuzi.
/// </summary>
public enum SoldierType
{
    None,
    Slinger,
    Thrower,
    Bomber
}
