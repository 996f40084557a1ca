/// <summary>
/// An item with the place it takes in a handbook's order.
/// </summary>
public class WupingOrder
{
    public Wuping wp;
    public int worldType;

    public WupingOrder(Wuping wp, int worldType)
    {
        this.wp = wp;
        this.worldType = worldType;
    }
}
