/// <summary>
/// How the game is played: normally, or in child mode (the settings' child mode switch).
/// </summary>
public enum GameType
{
    Normal,
    ChildMode
}
