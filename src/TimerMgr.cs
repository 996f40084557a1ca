/// <summary>
/// Days of the level's clock.
/// </summary>
public static class TimerMgr
{
    /// <summary>
    /// Days from day to today.
    /// </summary>
    public static int GetDaysPass(int day)
    {
        return DataSave.GetCurDay(0) - day;
    }
}
