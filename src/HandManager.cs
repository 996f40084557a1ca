/// <summary>
/// Gives items to the player's bag.
/// </summary>
public partial class HandManager
{
    public static HandManager instance = new HandManager();

    /// <summary>
    /// num of the item id go to the player's bag.
    /// </summary>
    public void GetSomeThing(EquipModel equip, int type, int id, int count, bool show)
    {
        PlayerDataManager.instance.ChangeThing(id, count);
    }
}
