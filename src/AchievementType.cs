/// <summary>
/// JudgeAchievement keeps each reached value under "achievement_" plus its name.
/// </summary>
public enum AchievementType
{
    youyushu,
    shoushiancachenggong,
    longWaiting,
    saveQuit
}
