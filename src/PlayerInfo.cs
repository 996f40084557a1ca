/// <summary>
/// The player's stores in the story's data: the water carried (shui) and the map the player is on
/// (0 the first).
/// </summary>
public class PlayerInfo
{
    public float shui;

    public int map;
}
