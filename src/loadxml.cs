/// <summary>
/// The loaded scene's settings.
/// </summary>
public partial class loadxml
{
    public static loadxml load = new loadxml();

    public bool MainScene;
}
