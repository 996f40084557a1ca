/// <summary>
/// The values an event carries.
/// </summary>
public class EventParams
{
    public float x;
    public float y;
    public float z;
    public int[] values;
    public Wuping wuping;

    public EventParams(float x, float y, float z, params int[] values)
    {
        this.x = x;
        this.y = y;
        this.z = z;
        this.values = values;
    }

    /// <summary>
    /// An event about an item.
    /// </summary>
    public EventParams(Wuping wuping, params int[] values)
    {
        this.wuping = wuping;
        this.values = values;
    }
}
