/// <summary>
/// Guide steps opened and closed by pass type.
/// </summary>
public partial class GuideManager
{
    public void ActivePassType(string passType)
    {
        if (!this.activePassTypes.Contains(passType))
        {
            this.activePassTypes.Add(passType);
        }
    }

    public void CloseGuide(string passType)
    {
        this.activePassTypes.Remove(passType);
    }
}
