/// <summary>
/// The player's coins, which are DBManager's gold.
/// </summary>
public static class CoinManager
{
    public static void GainCoin(int amount, string kind, string from)
    {
        DBManager.instance.goldNum += amount;
    }

    public static void SaveCoin()
    {
        DBManager.instance.Save();
    }
}
