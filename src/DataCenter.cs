/// <summary>
/// The story's data: the game data with the player's water store and map.
/// </summary>
public class DataCenter
{
    public static DataCenter Instance = new DataCenter();

    private GameData gameData = new GameData();

    public GameData GetGameData()
    {
        return gameData;
    }
}
