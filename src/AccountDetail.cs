using System;

namespace MyLib.Ashx
{
    /// <summary>
    /// The server's answer to account_detail: the user name, the account and its last backup.
    /// </summary>
    [Serializable]
    public class AccountDetail
    {
        public string userName;
        public AccountInfo account;
        public MyBackupInfo backup;
    }
}
