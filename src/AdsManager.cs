/// <summary>
/// The kinds of ad that PolyAdsManager.PlayVideoReword is asked for.
/// </summary>
public class AdsManager
{
    public const int ADFreeRubbish = 10000;

    public const int ADFreeRubbish2 = 10001;

    public const int ADTaskQuest = 10008;

    public const int ADTaskQuestBoss = 10009;

    public const int ADTaskQuestActivity = 10010;

    public const int ADXrsdWeatherNotChange = 10011;

    public const int ADXrsdWeatherChange = 10012;
}
