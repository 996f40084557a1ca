/// <summary>
/// Events published by name, with their data.
/// </summary>
public partial class EventManager
{
    public void PublishEvent(EnumEventType type, object data)
    {
        OnEvent((int)type);
    }
}
