/// <summary>
/// The kinds of panel that UIManager can find open.
/// </summary>
public enum PanelType
{
    WUDINGPANEL
}
