// Stand-in for the game server's account paths: register, log in, keep a mail for a forgotten
// password, cloud backups of the save, the account's detail and password reset flags.
using System.Collections.Specialized;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Server
{
    public partial class GameServer
    {
        private ServerAccount Named(string username) => data.accounts.Find(a => a.username == username);

        private ServerAccount ByUid(int uid) => data.accounts.Find(a => a.uid == uid);

        private static SlotLoginBack Back(int code, string errormsg = "") => new SlotLoginBack { code = code, errormsg = errormsg };

        [Path("create_account")]
        private object CreateAccount(NameValueCollection form)
        {
            string username = form["username"] ?? "", password = form["password"] ?? "", nickname = form["nickname"] ?? "";
            if (password.Length < 6 || password.Length > 20) return Back(-3);
            if (username.Length < 6 || username.Length > 20) return Back(-4);
            if (nickname.Length < 2 || nickname.Length > 10) return Back(-5);
            if (Named(username) != null) return Back(-6, "The user name " + username + " is taken.");
            var account = new ServerAccount { uid = data.nextUid++, username = username, password = password, nickname = nickname, registertime = Now() };
            data.accounts.Add(account);
            return new SlotLoginBack { code = 1, uid = account.uid };
        }

        [Path("login_account")]
        private object LoginAccount(NameValueCollection form)
        {
            ServerAccount account = Named(form["username"]);
            if (account == null) return Back(-7, "No such user.");
            if (account.password != form["password"]) return Back(-6);
            return new SlotLoginBack { code = 1, uid = account.uid };
        }

        /// <summary>Keeps the mail for the account (nothing is sent): 4 malformed, 6 given before.</summary>
        [Path("forget_account")]
        private object ForgetAccount(NameValueCollection form)
        {
            ServerAccount account = Named(form["username"]);
            string mail = form["mail"] ?? "";
            if (account == null) return Back(-7, "No such user.");
            if (!Regex.IsMatch(mail, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) return Back(4);
            if (account.mail == mail) return Back(6);
            account.mail = mail;
            return Back(1);
        }

        [Path("save_backup")]
        private object SaveBackup(NameValueCollection form)
        {
            ServerAccount account = ByUid(Int(form, "uid"));
            if (account == null) return Back(-7);
            account.backups.Add(new ServerBackup { date = Now(), playerId = Int(form, "playerId"), backup = JsonSerializer.Deserialize<JsonElement>(form["backup"] ?? "{}") });
            return Back(1);
        }

        /// <summary>The account (AccountInfo) and its last backup (MyBackupInfo), in a Result.</summary>
        [Path("account_detail")]
        private object AccountDetail(NameValueCollection form)
        {
            ServerAccount account = ByUid(Int(form, "uid"));
            if (account == null) return Back(-7);
            ServerBackup last = account.backups.LastOrDefault();
            object backup = null;
            if (last != null)
            {
                JsonElement save = last.backup;
                var levels = save.TryGetProperty("levelInfos", out JsonElement list) && list.ValueKind == JsonValueKind.Array ? list.EnumerateArray().ToArray() : new JsonElement[0];
                backup = new
                {
                    id = account.backups.Count,
                    goldNum = save.TryGetProperty("goldNum", out JsonElement gold) ? gold.GetInt32() : 0,
                    status = 1,
                    backupDate = last.date,
                    gameUserId = account.uid.ToString(),
                    phoneId = last.playerId.ToString(),
                    bindMail = account.mail != null,
                    backupInfoList = levels.Select(l => new
                    {
                        level = l.GetProperty("level").GetInt32(),
                        dayNum = l.GetProperty("dayNum").GetInt32(),
                        attackLevel = l.GetProperty("attackLevel").GetInt32(),
                        sceneIndex = l.GetProperty("beBuyMap").GetInt32(),
                        attack = l.GetProperty("attackLevel").GetInt32() > 0 ? l.GetProperty("attackLevel").GetInt32().ToString() : ""
                    }).ToArray()
                };
            }
            return new
            {
                code = 1,
                success = true,
                msg = "",
                data = new { userName = account.username, account = new { id = account.uid, nickName = account.nickname, sign = "", uniqueId = account.uid.ToString() }, backup }
            };
        }

        private static SlotLoginBack FlagReset(ServerAccount account)
        {
            if (account == null) return Back(-7);
            account.needReset = true;
            return Back(1);
        }

        [Path("set_need_reset")]
        private object SetNeedReset(NameValueCollection form) => FlagReset(data.accounts.Find(a => a.uid == Int(form, "uid") && a.username == form["username"]));

        [Path("reset_pass")]
        private object ResetPass(NameValueCollection form) => FlagReset(ByUid(Int(form, "uid")));
    }
}
