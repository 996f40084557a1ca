/// <summary>
/// The loaded scene's settings.
/// </summary>
public class loadxml
{
    public static loadxml load = new loadxml();

    public bool MainScene;
}
