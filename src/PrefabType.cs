/// <summary>
/// The things of a level's place that CreateManager makes; None makes nothing.
/// </summary>
public enum PrefabType
{
    None,
    Normal,
    Bubinglu,
    Shuiguoshu,
    Yaocao,
    CigaBig,
    CigaMiddle,
    Dilong,
    SnakeBig,
    SnakeMiddle
}
