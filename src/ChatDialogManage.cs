/// <summary>
/// The chat dialog's words.
/// </summary>
public class ChatDialogManage
{
    public static ChatDialogManage Instance = new ChatDialogManage();

    public string expName = "exp";
}
