/// <summary>
/// A camp thing that keeps one kind of item (its id) to speed something up.
/// </summary>
public class BaseCujinYingdiWupi : BaseYingdiWupi
{
    public int StoreThing;

    public int StoreNum;
}
