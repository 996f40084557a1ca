// Stand-in for the game server's quest paths: each account's archive of quest steps, and the
// quest reports it is sent (user updates, hidden entities' events, queued messages), kept in order.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Server
{
    public partial class ServerData
    {
        /// <summary>The archive ("id:status,branch;...") by uid.</summary>
        public Dictionary<int, string> archives = new Dictionary<int, string>();

        public List<ServerQuestReport> questReports = new List<ServerQuestReport>();
    }

    public class ServerQuestReport
    {
        public int uid;
        public string path, date;
        public Dictionary<string, string> fields = new Dictionary<string, string>();
    }

    public partial class GameServer
    {
        [Path("archive_update")]
        private object ArchiveUpdate(NameValueCollection form)
        {
            data.archives[Int(form, "uid")] = form["archive"] ?? "";
            return Back(1);
        }

        [Path("update_user")]
        private object UpdateUser(NameValueCollection form) => Report("update_user", form);

        [Path("hide_task_event")]
        private object HideTaskEvent(NameValueCollection form) => Report("hide_task_event", form);

        [Path("send_queue")]
        private object SendQueue(NameValueCollection form) => Report("send_queue", form);

        private object Report(string path, NameValueCollection form)
        {
            var report = new ServerQuestReport { uid = Int(form, "uid"), path = path, date = Now() };
            foreach (string key in form.AllKeys)
                if (key != "uid") report.fields[key] = form[key];
            data.questReports.Add(report);
            return Back(1);
        }
    }
}
