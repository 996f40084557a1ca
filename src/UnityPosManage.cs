/// <summary>
/// The saves of the things placed in the world, by scene.
/// </summary>
public class UnityPosManage
{
    public void SaveWuWeiObj(string scene, PlaceSave save)
    {
    }

    public void SaveWuWeiObj(string scene, PlaceSave save, bool isSea)
    {
    }
}
