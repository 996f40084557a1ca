/// <summary>
/// Short messages to the player.
/// </summary>
public class UiToastMgr
{
    public static UiToastMgr Instance = new UiToastMgr();

    public void ShowToastMessage(string msg, float time)
    {
        TestToast.Show(msg, time);
    }
}
