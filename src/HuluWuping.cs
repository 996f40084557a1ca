/// <summary>
/// A gourd as an item: whether it has been found and shows fully.
/// </summary>
public class HuluWuping
{
    public bool allVisible;
}
