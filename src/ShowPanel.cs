/// <summary>
/// The top bars of the HUD, each a text of Resources/Lang.txt under its name.
/// </summary>
public enum ShowPanel
{
    Panel_cookyouer,
    Panel_givethingsyouer
}
