/// <summary>
/// A hidden thing's data: the items it gives, a row each of (id, kind, amount).
/// </summary>
public class WupiData
{
    public float[,] obtailItem = new float[1, 3];
}
