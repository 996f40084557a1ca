/// <summary>
/// Whether it is night in the level.
/// </summary>
public static class DayAndNight
{
    public static bool isNight;
}
