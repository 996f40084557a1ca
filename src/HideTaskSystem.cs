/// <summary>
/// The hidden quest's step.
/// </summary>
public partial class HideTaskSystem
{
    public static HideTaskSystem instance = new HideTaskSystem();

    public int hideTaskStep;
}
