/// <summary>
/// How an item given to the player is held: YId the camp it comes from.
/// </summary>
public class EquipModel
{
    public int YId;
}
