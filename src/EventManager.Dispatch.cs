/// <summary>
/// Game events by name, raised through the instance.
/// </summary>
public partial class EventManager
{
    public static EventManager instance = new EventManager();

    /// <summary>
    /// Raises a game event: the handlers added for its number run.
    /// </summary>
    public void DispatchEvent(GameEvent gameEvent, params object[] args)
    {
        OnEvent((int)gameEvent);
    }
}
