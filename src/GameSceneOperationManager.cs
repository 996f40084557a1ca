/// <summary>
/// Whether a story scene is playing, which stops the companion while she is not free to move.
/// </summary>
public class GameSceneOperationManager
{
    public static GameSceneOperationManager instance = new GameSceneOperationManager();

    public bool ifStoryWorking;
}
