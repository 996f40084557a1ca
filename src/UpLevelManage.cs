/// <summary>
/// The things the player obtains: into the player's bag by id.
/// </summary>
public class UpLevelManage
{
    public static UpLevelManage Instance = new UpLevelManage();

    public void SetItemShow(int id, string name)
    {
    }

    /// <summary>
    /// The item's name; "" for an id the item table does not know.
    /// </summary>
    public string GetItemName(int id)
    {
        Wuping wp;
        return WupingManager.instance.dicWupings.TryGetValue(id, out wp) ? wp.ToString() : "";
    }

    public void ObtainThing(int id, int num)
    {
        PlayerDataManager.instance.ChangeThing(id, num);
    }
}
