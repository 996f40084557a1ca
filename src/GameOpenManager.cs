/// <summary>
/// Limits of an out-at-sea trip: the sailing at which a fight begins and the last day time.
/// </summary>
public static class GameOpenManager
{
    public static int daoHangNeedFight = 100;

    public static float lastDayTime;
}
