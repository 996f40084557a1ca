/// <summary>
/// The sizes of a level's map, in cells (one unit of x or z) and milliseconds.
/// </summary>
public class MapUtil
{
    /// <summary>
    /// The cell at the middle of the first block of plain resources.
    /// </summary>
    public static int NormalResourceLimitX = 10;

    public static int NormalResourceLimitZ = 5;

    /// <summary>
    /// How far round door1 things are shown.
    /// </summary>
    public static float ShowLimitDis = 6f;

    /// <summary>
    /// How far a thing may go from where it was shown before it is cleaned.
    /// </summary>
    public static float CleanLimitDis = 6f;

    public static float AwayFromHereVe3Dis = 3f;

    /// <summary>
    /// The least time between two writes of one saved task.
    /// </summary>
    public static int SaveTimeDuration = 1000;
}
