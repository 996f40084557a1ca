/// <summary>
/// Items in and out of the player's bag.
/// </summary>
public partial class PlayerDataManager
{
    /// <summary>
    /// Adds amount of the item (takes it for a negative amount); an item at 0 or less leaves the
    /// bag.
    /// </summary>
    public void ChangeThing(int id, int amount)
    {
        int now = this.hasBuildWuping(id) + amount;
        // The level's items (the storage list's rows) are those that came to the bag.
        Wuping wp;
        if (amount > 0 && WupingManager.instance.dicWupings.TryGetValue(id, out wp))
        {
            WupingManager.instance.currentWupings[wp] = now;
        }
        if (now > 0)
        {
            this.handThings[id] = now;
        }
        else
        {
            this.handThings.Remove(id);
        }
    }
}
