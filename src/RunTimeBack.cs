/// <summary>
/// The hour of the level's day.
/// </summary>
public static class RunTimeBack
{
    public static int timeData;
}
