/// <summary>
/// Checks of the tasks that storing items can trigger.
/// </summary>
public class CheckTrigger
{
    public static CheckTrigger instance = new CheckTrigger();

    public void CheckStoreItems()
    {
    }
}
