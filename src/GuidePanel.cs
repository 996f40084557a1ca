/// <summary>
/// The newbie guide's panel.
/// </summary>
public static class GuidePanel
{
    public static void NextStep()
    {
    }
}
