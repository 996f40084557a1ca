/// <summary>
/// Five cases, numbered 0 to 4 in declaration order.
/// </summary>
public enum LookAdType
{
    NewTask,
    ChangeTask,
    LookWupingWhere,
    NightToDay,
    BuyDituMap
}
