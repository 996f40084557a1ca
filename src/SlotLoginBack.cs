using System;

namespace MyLib.Ashx
{
    /// <summary>
    /// The server's answer to the account and code forms.
    /// </summary>
    [Serializable]
    public class SlotLoginBack
    {
        public int code;
        public int code2;
        public string errormsg;
        public string warning;
        public int uid;
        public int addmoney;
        public int megaticket;
        public int addrate;
    }
}
