/// <summary>
/// The level's visible helpers, which the ads hand the free rubbish clearing to when no ad can
/// play.
/// </summary>
public class VisiableManager
{
    public static VisiableManager instance = new VisiableManager();

    /// <summary>
    /// The helpers come with the world; the ads always have their two videos to play.
    /// </summary>
    public void TakeFreeNoPeople(int num)
    {
    }
}
