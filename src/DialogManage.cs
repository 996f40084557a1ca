/// <summary>
/// The dialog lines of the chat: a line is shown as a toast.
/// </summary>
public partial class DialogManage
{
    public void SetDialogShowIntervalByChatChild(string text, float interval)
    {
        TestToast.instance.MakeToast(text, interval);
    }
}
