/// <summary>
/// The placed things of the map: the traps out at sea and the traps still loading.
/// </summary>
public class PlaceWuweiCtrl
{
    public int wuLoadTrapNum;

    public void BuildWuweiInSea(BaseTrapWupi trap)
    {
        Singleton<SeaManager>.Instance.ShowSeaTrap(trap);
    }
}
