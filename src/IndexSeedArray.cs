using System;

/// <summary>
/// The saved rows of the plant handbook, as JSON.
/// </summary>
[Serializable]
public class IndexSeedArray
{
    public SeedItem[] items;

    public SeedItem[] GetList()
    {
        return this.items;
    }
}
