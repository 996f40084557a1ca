/// <summary>
/// The placement box's lock and whether it stands at sea.
/// </summary>
public partial class BoxInput
{
    public bool isSea;

    public bool choseLockIn;

    public int Lockcch;

    public bool locked;

    /// <summary>
    /// The box is locked while Lockcch is above 0.
    /// </summary>
    public void LockChange()
    {
        this.locked = this.Lockcch > 0;
    }
}
