/// <summary>
/// Whether the HUD's timed popups move on.
/// </summary>
public static class GlobalSwitch
{
    public static bool canUpdate = true;
}
