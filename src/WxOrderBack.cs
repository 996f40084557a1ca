using System;

namespace MyLib.Ashx
{
    /// <summary>
    /// The server's answer to verify_wx_order: what WeChat pay needs to pay the order.
    /// </summary>
    [Serializable]
    public class WxOrderBack
    {
        public string appid;
        public string partnerid;
        public string prepayid;
        public string package;
        public string timestamp;
        public string noncestr;
        public string sign;
    }
}
