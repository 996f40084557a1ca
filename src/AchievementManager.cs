using UnityEngine;

/// <summary>
/// The player's achievements: each one reached is kept in PlayerPrefs.
/// </summary>
public partial class AchievementManager : MonoBehaviour
{
    public static AchievementManager instance;

    private void Awake()
    {
        instance = this;
    }

    public void JudgeAchievement(AchievementType type)
    {
        PlayerPrefs.SetInt("achievement_" + type, 1);
    }
}
