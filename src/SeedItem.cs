using System;

/// <summary>
/// A seed's row in the plant handbook, saved in the order shown.
/// </summary>
[Serializable]
public class SeedItem
{
    public int id;
    public bool have;
    public int order;
    public int worldOrder;
}
