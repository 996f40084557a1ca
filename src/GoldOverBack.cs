using System;

namespace MyLib.Ashx
{
    /// <summary>
    /// The server's answer to checkGoldPayOver: code 3 once the order is paid.
    /// </summary>
    [Serializable]
    public class GoldOverBack
    {
        public int code;
        public string errormsg;
    }
}
