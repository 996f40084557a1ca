/// <summary>
/// What the HUD shows: the main play or the building.
/// </summary>
public enum UIState
{
    UIMain,
    UIBuilding
}
