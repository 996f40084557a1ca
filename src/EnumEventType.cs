/// <summary>
/// Events published by name.
/// </summary>
public enum EnumEventType
{
    SHOUQUAN_CHANGE,
    NEW_TASK_GET
}
