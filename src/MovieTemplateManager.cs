using DG.Tweening;

/// <summary>
/// Plays the steps of a movie.
/// </summary>
public class MovieTemplateManager
{
    public static MovieTemplateManager instance = new MovieTemplateManager();

    public void AddCommand(OperateCommand command)
    {
        command.target.DOLocalMove(command.to, command.time, false);
    }
}
