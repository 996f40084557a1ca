using System.Collections.Generic;

/// <summary>
/// Task events: the handlers registered for a type run, in order, with the task's count and the
/// task; a handler whose script was destroyed is dropped.
/// </summary>
public partial class EventManager
{
    private readonly Dictionary<EnumEventType, List<MyDelegate>> taskHandlers = new Dictionary<EnumEventType, List<MyDelegate>>();

    public void RegisterEvent(EnumEventType type, MyDelegate handler)
    {
        List<MyDelegate> list;
        if (!this.taskHandlers.TryGetValue(type, out list))
        {
            list = new List<MyDelegate>();
            this.taskHandlers[type] = list;
        }
        list.Add(handler);
    }

    public void SendEvent(EnumEventType type, int count, TaskParam param)
    {
        List<MyDelegate> list;
        if (!this.taskHandlers.TryGetValue(type, out list))
        {
            return;
        }
        list.RemoveAll(h => h.Target is UnityEngine.Object owner && owner == null);
        foreach (MyDelegate handler in list.ToArray())
        {
            handler(count, param);
        }
    }
}
