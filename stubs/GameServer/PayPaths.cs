// Stand-in for the game server's pay paths: orders of gold, the signed orders that the pay apps
// (WeChat pay, Alipay) would pay, the check whether an order is paid, and the taking of the paid
// gold. The pay apps are not here, so nothing pays an order but SetOrderPaid, which only a test
// calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Server
{
    public class ServerOrder
    {
        public string orderId, time;
        public int uid, gold;
        public bool paid, taken;
    }

    public partial class ServerData
    {
        public int nextOrder = 1;
        public List<ServerOrder> orders = new List<ServerOrder>();
        /// <summary>The ways to pay an order: "ali", "wx", or another value for both.</summary>
        public string supportPay = "all";
    }

    public partial class GameServer
    {
        /// <summary>The order is paid, as the pay app's notice to the server would say.</summary>
        public void SetOrderPaid(string orderId)
        {
            lock (paths)
            {
                data.orders.Find(o => o.orderId == orderId).paid = true;
                Save();
            }
        }

        private ServerOrder Order(NameValueCollection form) => data.orders.Find(o => o.orderId == form["orderid"] && o.uid == Int(form, "uid"));

        /// <summary>The fields in key order with the stand-in merchant's sign.</summary>
        private static SortedDictionary<string, string> Signed(SortedDictionary<string, string> fields)
        {
            string text = string.Join("&", fields.Select(f => f.Key + "=" + f.Value)) + "&key=security-merchant";
            fields["sign"] = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text)));
            return fields;
        }

        [Path("create_order")]
        private object CreateOrder(NameValueCollection form)
        {
            int gold = Int(form, "gold");
            if (gold <= 0) return new { code = -1, success = false, msg = "No gold to order." };
            var order = new ServerOrder { orderId = "SO" + data.nextOrder++.ToString("D8"), uid = Int(form, "uid"), gold = gold, time = Now() };
            data.orders.Add(order);
            return new { code = 1, success = true, msg = "", data = new { order.orderId, data.supportPay, use3839Pay = false } };
        }

        /// <summary>What WeChat pay needs to pay the order; empty for an unknown order.</summary>
        [Path("verify_wx_order")]
        private object VerifyWxOrder(NameValueCollection form)
        {
            ServerOrder order = Order(form);
            if (order == null) return "";
            return Signed(new SortedDictionary<string, string>
            {
                ["appid"] = form["unitid"] ?? "",
                ["partnerid"] = "1900000001",
                ["prepayid"] = "wx" + order.orderId,
                ["package"] = "Sign=WXPay",
                ["timestamp"] = DateTimeOffset.Now.ToUnixTimeSeconds().ToString(),
                ["noncestr"] = Guid.NewGuid().ToString("N")
            });
        }

        /// <summary>The signed order that Alipay pays; empty for an unknown order.</summary>
        [Path("verify_ali_order")]
        private object VerifyAliOrder(NameValueCollection form)
        {
            ServerOrder order = Order(form);
            if (order == null) return "";
            var fields = Signed(new SortedDictionary<string, string>
            {
                ["app_id"] = form["unitid"] ?? "",
                ["out_trade_no"] = order.orderId,
                ["total_amount"] = order.gold.ToString(),
                ["subject"] = "gold"
            });
            return new { orderinfo = string.Join("&", fields.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value))) };
        }

        /// <summary>3 once the order is paid, 1 while it is not, -1 for an unknown order.</summary>
        [Path("checkGoldPayOver")]
        private object CheckGoldPayOver(NameValueCollection form)
        {
            ServerOrder order = Order(form);
            if (order == null) return new { code = -1, errormsg = "No such order." };
            return new { code = order.paid ? 3 : 1, errormsg = order.paid ? "" : "Not paid yet." };
        }

        /// <summary>The gold of the account's paid orders not taken before.</summary>
        [Path("take_pay_award")]
        private object TakePayAward(NameValueCollection form)
        {
            var back = Back(1);
            foreach (ServerOrder order in data.orders.Where(o => o.uid == Int(form, "uid") && o.paid && !o.taken))
            {
                order.taken = true;
                back.addmoney += order.gold;
            }
            return back;
        }
    }
}
