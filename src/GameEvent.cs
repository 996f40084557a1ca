/// <summary>
/// Events that EventManager.DispatchEvent raises, by name.
/// </summary>
public enum GameEvent
{
    RefreshRankint,
    SaveNewPlaceTypeHistoryData,
    DemoteADVisible
}
