/// <summary>
/// The home menu's slots of gold: asked again once a pay is done.
/// </summary>
public class SlotsContainer
{
    public static SlotsContainer instance = new SlotsContainer();

    /// <summary>
    /// Shows the gold that the player has left again.
    /// </summary>
    public void RequestLeftMean()
    {
        EventManager.OnEvent(114);
    }
}
