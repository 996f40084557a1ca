/// <summary>
/// The task board's messages and times.
/// </summary>
public static partial class FanTools
{
    public static void PopInfoMsg(string msg)
    {
        TestToast.Show(msg, 2f);
    }

    /// <summary>
    /// Seconds, to the nearest, as minutes and seconds, "m:ss"; none left is "0:00".
    /// </summary>
    public static string TurnSecondToTime(float seconds)
    {
        int whole = System.Math.Max(0, (int)System.Math.Round(seconds));
        return whole / 60 + ":" + (whole % 60).ToString("00");
    }
}
