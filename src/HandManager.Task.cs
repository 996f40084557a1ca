/// <summary>
/// The opals a finished task gives.
/// </summary>
public partial class HandManager
{
    public void GetOpalFormTask(int count, int taskId)
    {
    }
}
