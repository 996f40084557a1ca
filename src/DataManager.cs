/// <summary>
/// The game's settings and flags that are ready from the start, kept across runs.
/// </summary>
public static class DataManager
{
    public static ReadyData readyData = new ReadyData();

    /// <summary>
    /// Reports a player's event (its count, kind and name) to the game's statistics: here a log line.
    /// </summary>
    public static void idTimeOut(int count, string kind, string name)
    {
        UnityEngine.Debug.Log("Event " + kind + " " + name + " " + count);
    }
}
