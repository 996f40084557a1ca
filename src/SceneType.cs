/// <summary>
/// The kind of the level scene: the lone island (GuDao).
/// </summary>
public enum SceneType
{
    GuDao
}
