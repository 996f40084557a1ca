/// <summary>
/// The game's sound effects, by name.
/// </summary>
public class GameEff
{
    public static GameEff instance = new GameEff();

    public void InGame(string name, float volume, float delay)
    {
    }
}
