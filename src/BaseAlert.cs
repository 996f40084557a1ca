/// <summary>
/// An alert to the player.
/// </summary>
public class BaseAlert
{
    public static BaseAlert instance = new BaseAlert();

    public void ShowAlert(string msg)
    {
        TestToast.Show(msg, 3f);
    }
}
