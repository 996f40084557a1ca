/// <summary>
/// Counts of the level being played.
/// </summary>
public static class Level
{
    public static int youmingDead;
}
