/// <summary>
/// The cancellation of the account; no board of this game asks for one.
/// </summary>
public class CancelAccountOpt
{
    public static CancelAccountOpt instance = new CancelAccountOpt();

    public void CheckCancelAccountOpt()
    {
    }
}
