/// <summary>
/// The building settings view: whether a build is being recycled and the home thing it shows.
/// </summary>
public class BuildingSettingView
{
    public static bool? IsBuildingRecycle;

    public static HomeItem currentItemHome;
}
