// Stand-in for the game server's compensation codes: each code gives gold, tickets or a gold
// rate, once to each account, between its dates.
using System;
using System.Collections.Specialized;

namespace Server
{
    public partial class GameServer
    {
        /// <summary>1 gold, 2 tickets, 3 rate; -2 unknown, -3 out of its dates, -4 used by that uid.</summary>
        [Path("verify_bujiu_code")]
        private object VerifyBujiuCode(NameValueCollection form)
        {
            ServerCode code = data.codes.Find(c => c.code == form["code"]);
            int uid = Int(form, "uid");
            if (code == null) return Back(-2);
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            if (string.CompareOrdinal(today, code.from) < 0 || string.CompareOrdinal(today, code.to) > 0) return Back(-3);
            if (code.usedBy.Contains(uid)) return Back(-4);
            code.usedBy.Add(uid);
            var back = Back(code.kind);
            if (code.kind == 1) back.addmoney = code.amount;
            else if (code.kind == 2) back.megaticket = code.amount;
            else back.addrate = code.amount;
            return back;
        }
    }
}
