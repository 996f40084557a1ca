/// <summary>
/// The red marks of the mail box. The game has no mail box, so there is no mark to check or close.
/// </summary>
public class CenterRedCenter
{
    public static CenterRedCenter instance = new CenterRedCenter();

    public void CheckMailRedCenter2()
    {
    }

    public void CloseMailRed2()
    {
    }
}
