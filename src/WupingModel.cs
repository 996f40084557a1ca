/// <summary>
/// An amount of an item model, and the share of it that counts.
/// </summary>
public class WupingModel
{
    public int ModelId;

    public float Num;

    public float Percent;
}
