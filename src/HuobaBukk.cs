/// <summary>
/// The materials of a torch build that an item votes for; recounted when the bag changes.
/// </summary>
public class HuobaBukk
{
    public void ReCountCailiao()
    {
    }

    public void ReCountCailiaoBySingle()
    {
    }
}
