/// <summary>
/// The names of the views; currentUI is the one open.
/// </summary>
public static class UIName
{
    public const string BuildingSettingView = "BuildingSettingView";

    public static string currentUI;
}
