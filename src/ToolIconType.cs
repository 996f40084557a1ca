/// <summary>
/// The icon of the tool in hand on the joystick.
/// </summary>
public enum ToolIconType
{
    shoushi,
    huoba,
    gong,
    zuzi,
    baozhu
}
