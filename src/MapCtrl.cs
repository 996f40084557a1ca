/// <summary>
/// The map's scale: js is the size of a role on it.
/// </summary>
public class MapCtrl
{
    public static MapCtrl Instance = new MapCtrl();

    public float js = 1f;
}
