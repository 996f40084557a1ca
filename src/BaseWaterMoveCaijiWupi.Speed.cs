/// <summary>
/// The drifting plant's speeds, its animation and its item.
/// </summary>
public partial class BaseWaterMoveCaijiWupi
{
    public float wpSpeed;

    public float unLockSpeed;

    public WsSpeed wsSpeed = new WsSpeed();

    public WupingPrefab wupingPrefab;

    private void Stop()
    {
    }
}
