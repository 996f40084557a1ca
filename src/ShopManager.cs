/// <summary>
/// Decides whether the player's gold pays for a shop item.
/// </summary>
public class ShopManager
{
    public static ShopManager instance = new ShopManager();

    public bool CheckCanBuyTheItem(int needGoldNum)
    {
        return DBManager.instance.GetGold() >= needGoldNum;
    }
}
