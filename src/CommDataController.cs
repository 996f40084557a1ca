using System.Collections.Generic;

/// <summary>
/// Counts of the things the player has collected, by kind, and the barrier's time.
/// </summary>
public class CommDataController
{
    public static CommDataController instance = new CommDataController();

    public Dictionary<ItemType, int> amounts = new Dictionary<ItemType, int>();

    public int barrTime;

    public void AddAmountOfType(ItemType type, int amount)
    {
        int now;
        this.amounts.TryGetValue(type, out now);
        this.amounts[type] = now + amount;
    }
}
