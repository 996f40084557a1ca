/// <summary>
/// Speeds that unlocked things add.
/// </summary>
public static class UnlockData
{
    public static float otherUnlockSpeed()
    {
        return 0f;
    }
}
