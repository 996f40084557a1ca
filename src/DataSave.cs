/// <summary>
/// The saved game's clock.
/// </summary>
public static class DataSave
{
    /// <summary>
    /// The level's day (GameManager's); the argument picks no other clock.
    /// </summary>
    public static int GetCurDay(int type)
    {
        return GameManager.instance.dayCount;
    }
}
