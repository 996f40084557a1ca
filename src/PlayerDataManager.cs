using System.Collections.Generic;

/// <summary>
/// The player's bag of items, by item id and count; the managers that read the player's items
/// read this one.
/// </summary>
public partial class PlayerDataManager
{
    public static PlayerDataManager instance = new PlayerDataManager();

    public Dictionary<int, int> handThings = new Dictionary<int, int>();

    /// <summary>
    /// How many of the item the player holds.
    /// </summary>
    public int hasBuildWuping(int id)
    {
        int count;
        return this.handThings.TryGetValue(id, out count) ? count : 0;
    }

    public void removeTaskEnable(TaskType type)
    {
        this.enableTasks.Remove(type);
    }
}
