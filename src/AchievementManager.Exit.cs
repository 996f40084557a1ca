/// <summary>
/// The achievements of leaving a level.
/// </summary>
public partial class AchievementManager
{
    public void CheckLongWaiting()
    {
        this.JudgeAchievement(AchievementType.longWaiting);
    }

    public void CheckSaveQuitAchievement()
    {
        this.JudgeAchievement(AchievementType.saveQuit);
    }
}
