/// <summary>
/// Items in and out of the player's bag.
/// </summary>
public partial class PlayerDataManager
{
    /// <summary>
    /// Adds num of the item (takes it for a negative num); an item at 0 or less leaves the bag.
    /// </summary>
    public void ChangeThing(int id, int num)
    {
        int now = this.hasBuildWuping(id) + num;
        // The level's items (the storage list's rows) are those that came to the bag.
        Wuping wp;
        if (num > 0 && WupingManager.instance.dicWupings.TryGetValue(id, out wp))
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
