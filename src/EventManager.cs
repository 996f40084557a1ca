using System.Collections.Generic;

/// <summary>
/// Events by number: handlers added for a number run, in order, when it is raised.
/// </summary>
public partial class EventManager : EventManagerBase
{
    private static Dictionary<int, List<EventManagerBase.OnEvent>> handlers = new Dictionary<int, List<EventManagerBase.OnEvent>>();

    public static EventManager instance = new EventManager();

    public static void AddHandler(int id, EventManagerBase.OnEvent handler)
    {
        List<EventManagerBase.OnEvent> list;
        if (!handlers.TryGetValue(id, out list))
        {
            list = new List<EventManagerBase.OnEvent>();
            handlers[id] = list;
        }
        list.Add(handler);
    }

    public static new void OnEvent(int id)
    {
        OnEvent(id, null);
    }

    public static new void OnEvent(int id, EventParams eventParams)
    {
        List<EventManagerBase.OnEvent> list;
        if (handlers.TryGetValue(id, out list))
        {
            foreach (EventManagerBase.OnEvent handler in list.ToArray())
            {
                handler();
            }
        }
    }

    /// <summary>
    /// Raises a game event: the handlers added for its number run.
    /// </summary>
    public void DispatchEvent(GameEvent gameEvent, params object[] args)
    {
        OnEvent((int)gameEvent);
    }
}
