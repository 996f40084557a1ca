/// <summary>
/// Where a home thing stands: in a pick zone, and its side (0 low, 2 high).
/// </summary>
public partial class HomePlace
{
    public bool isPickZone;

    public int xiangPosition;
}
