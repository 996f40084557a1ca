/// <summary>
/// The data of the current player: the account logged in on this run.
/// </summary>
public class CurrData
{
    /// <summary>
    /// The logged-in account, else null.
    /// </summary>
    public AccountInfo GetAccount()
    {
        return GameData.accountInfo;
    }
}
