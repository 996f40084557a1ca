/// <summary>
/// The time left of the movie playing; things ignore the player while it runs.
/// </summary>
public static class MainControl
{
    public static float movieTime;
}
