using System;

namespace MyLib.Ashx
{
    /// <summary>
    /// The server's answer to verify_ali_order: the signed order that Alipay pays.
    /// </summary>
    [Serializable]
    public class AliOrderBack
    {
        public string orderinfo;
    }
}
