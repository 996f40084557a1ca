/// <summary>
/// How many home things the scene may still have put.
/// </summary>
public partial class GameSceneData
{
    public int itemNum;
}
