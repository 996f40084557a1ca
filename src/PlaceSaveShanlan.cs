/// <summary>
/// The save of a fence: its place and its count of enemies.
/// </summary>
public class PlaceSaveShanlan : PlaceSaveNormal
{
}
