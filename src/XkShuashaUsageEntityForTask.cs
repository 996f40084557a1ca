/// <summary>
/// A brush a task gives the player, by its asset path.
/// </summary>
public class XkShuashaUsageEntityForTask
{
    public string path;

    public XkShuashaUsageEntityForTask(string path)
    {
        this.path = path;
    }
}
