/// <summary>
/// Holds the handler type of EventManager, so that EventManager.OnEvent names both the handler
/// type and the method that raises an event.
/// </summary>
public class EventManagerBase
{
    public delegate void OnEvent();
}
