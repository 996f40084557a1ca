/// <summary>
/// Ids of the player's camps.
/// </summary>
public static class YingdiModel
{
    public const int MenglunContractId = 0;
}
