/// <summary>
/// A storage box of the camp.
/// </summary>
public class BaseStoreYingdiWupi : BaseYingdiWupi
{
}
