/// <summary>
/// A hidden task's record: its id and status (4 when it is finished).
/// </summary>
public class HideTaskData
{
    public int id;

    public int status;
}
