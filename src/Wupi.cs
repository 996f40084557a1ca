/// <summary>
/// A plain thing of the world, with nothing of its own beyond BaseWupi's.
/// </summary>
public class Wupi : BaseWupi
{
}
