/// <summary>
/// The names of the level's saved values (SaveDataManager).
/// </summary>
public enum SaveDataKeys
{
    RainNextLevel,
    TodoWaterCult,
    FireAllCount
}
