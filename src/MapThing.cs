/// <summary>
/// Five cases, numbered 0 to 4 in declaration order.
/// </summary>
public enum MapThing
{
    Home,
    Lubiao,
    Water,
    Sea,
    Fengbiao
}
