/// <summary>
/// The scenes that the level leaves for.
/// </summary>
public class SceneMap
{
    public static SceneMap instance = new SceneMap();

    /// <summary>
    /// The home menu's scene.
    /// </summary>
    public string menuScene = "home";
}
