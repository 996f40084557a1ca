/// <summary>
/// The game server's client: what the server knows of this player.
/// </summary>
public class APIClient
{
    public static APIClient instance = new APIClient();

    public int playGames;
}
