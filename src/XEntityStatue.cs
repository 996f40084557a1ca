/// <summary>
/// The states of a thing of a story: not begun, under way, done.
/// </summary>
public class XEntityStatue
{
    public enum eWupingStatus
    {
        Undo,
        Doing,
        Done
    }
}
