/// <summary>
/// The coins shown, refreshed from DBManager's gold.
/// </summary>
public class CoinCacheManager
{
    public static CoinCacheManager instance = new CoinCacheManager();

    /// <summary>
    /// Raises event 114, which refreshes the gold shown.
    /// </summary>
    public void SetInfo()
    {
        EventManager.OnEvent(114);
    }
}
