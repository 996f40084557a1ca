public enum AchievementType
{
    youyushu
}
