public enum AchievementType
{
    youyushu,
    shoushiancachenggong
}
