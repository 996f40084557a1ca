/// <summary>
/// An item of the player's bag by id, as an amount.
/// </summary>
public class MyItem
{
    private int id;

    public MyItem(int id)
    {
        this.id = id;
    }

    public double currentAmount
    {
        get { return PlayerDataManager.instance.hasBuildWuping(this.id); }
        set { PlayerDataManager.instance.ChangeThing(this.id, (int)value - PlayerDataManager.instance.hasBuildWuping(this.id)); }
    }
}
