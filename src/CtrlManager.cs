/// <summary>
/// The HUD's controls: whether the panel of the thing the player stands by can be read.
/// </summary>
public class CtrlManager
{
    public static CtrlManager instance = new CtrlManager();

    /// <summary>
    /// The companion's child.
    /// </summary>
    public RanPlayer ranPlayer => RanPlayer.instance;

    public bool isCanReadPanel()
    {
        BuildMain main = GameUI.instance.buildMain;
        return main != null && main.panelContent.activeInHierarchy;
    }
}
