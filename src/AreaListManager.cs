using System.Collections.Generic;

/// <summary>
/// The level's areas by tag: the next one to go to and those broken.
/// </summary>
public class AreaListManager
{
    public static AreaListManager instance = new AreaListManager();

    public string nextAreaTag;

    public List<string> breakTags = new List<string>();

    public void SetNextAreaTag(string tag)
    {
        this.nextAreaTag = tag;
    }

    public bool HasBreak(string tag)
    {
        return this.breakTags.Contains(tag);
    }
}
