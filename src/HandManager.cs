/// <summary>
/// Gives items to the player's bag.
/// </summary>
public class HandManager
{
    public static HandManager instance = new HandManager();

    public void GetSomeThing(EquipModel equip, int type, int id, int num, bool show)
    {
    }
}
