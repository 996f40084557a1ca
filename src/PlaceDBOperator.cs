/// <summary>
/// The day's state of the level's place data.
/// </summary>
public class PlaceDBOperator
{
    /// <summary>
    /// For how many days after the start of the game each day's change is sent to the rankings.
    /// </summary>
    public static int RemoveTime = 7;

    /// <summary>
    /// Set when a new day has begun within RemoveTime days.
    /// </summary>
    public static bool toDayChangeState;
}
