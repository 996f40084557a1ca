/// <summary>
/// The game's settings and flags that are ready from the start, kept across runs.
/// </summary>
public static class DataManager
{
    public static ReadyData readyData = new ReadyData();
}
