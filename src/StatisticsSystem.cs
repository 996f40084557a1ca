using UnityEngine;

/// <summary>
/// Launch statistics: the platform (1 iOS, 2 Android) and whether the device is Chinese.
/// </summary>
public class StatisticsSystem
{
    public static StatisticsSystem instance = new StatisticsSystem();

    public int platform;

    public int chinese;

    public void Init(int platform, int chinese)
    {
        this.platform = platform;
        this.chinese = chinese;
        Debug.Log("Statistics: platform " + platform + ", chinese " + chinese);
    }
}
