/// <summary>
/// The player's coins, which are DBManager's gold.
/// </summary>
public static class CoinManager
{
    public static void GainCoin(int num, string kind, string from)
    {
        DBManager.instance.goldNum += num;
    }

    public static void SaveCoin()
    {
        DBManager.instance.Save();
    }
}
