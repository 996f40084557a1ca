/// <summary>
/// Fifteen ranking and count keys, numbered 0 to 14 in declaration order, with no explicit values.
/// </summary>
public enum RankingParam
{
    HuntRanking,
    RunRanking,
    CatchRanking,
    CookRanking,
    PlantRanking,
    DieRanking,
    WangguiWarm,
    WangguiCold,
    TongtianhuWarm,
    TongtianhuCold,
    MyAnimalCount,
    AllAnimalCount,
    NowStoreSet,
    AllGetItemCount,
    NowStoreAnimal
}
