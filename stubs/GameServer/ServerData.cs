// Stand-in for the game server's store: the accounts, their backups, the compensation codes and
// the rankings, written as JSON. SlotLoginBack is the answer of the account and code paths.
using System.Collections.Generic;
using System.Text.Json;

namespace Server
{
    public partial class ServerData
    {
        public int nextUid = 10001;
        public List<ServerAccount> accounts = new List<ServerAccount>();
        public List<ServerCode> codes = new List<ServerCode>();
        public List<ServerRankRow> rankings = ServerRankRow.Seed();

        /// <summary>A new store holds one code of each kind: gold, tickets and a gold rate (x10).</summary>
        public static ServerData New()
        {
            var data = new ServerData();
            data.codes.Add(new ServerCode { code = "GOLD500", kind = 1, amount = 500 });
            data.codes.Add(new ServerCode { code = "TICKET3", kind = 2, amount = 3 });
            data.codes.Add(new ServerCode { code = "RATE25", kind = 3, amount = 25 });
            return data;
        }
    }

    public class ServerAccount
    {
        public int uid;
        public string username, password, nickname, registertime, mail;
        public bool needReset;
        public List<ServerBackup> backups = new List<ServerBackup>();
    }

    public class ServerBackup
    {
        public string date;
        public int playerId;
        /// <summary>The save as the game sent it (an ImportInfo).</summary>
        public JsonElement backup;
    }

    public class ServerCode
    {
        public string code;
        /// <summary>1 gold, 2 tickets, 3 gold rate.</summary>
        public int kind;
        public int amount;
        public string from = "2020-01-01", to = "2099-12-31";
        public List<int> usedBy = new List<int>();
    }

    public class SlotLoginBack
    {
        public int code, code2, uid, addmoney, megaticket, addrate;
        public string errormsg = "", warning = "";
    }
}
