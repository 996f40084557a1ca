/// <summary>
/// What the player's combined items give: the zuzi throw and the Chuwa jade.
/// </summary>
public static class CombineData
{
    public static ZuziType zuziType;

    public static bool chuwaJade;

    public static ZuziType GetZuziType()
    {
        return zuziType;
    }

    public static bool HaveChuwaJade()
    {
        return chuwaJade;
    }
}
