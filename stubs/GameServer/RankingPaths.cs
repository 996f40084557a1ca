// Stand-in for the game server's rankings: the rows of each map, ranked by score, answered to a
// form signed with the game's salt. A new data file holds a few players a map.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server
{
    public partial class GameServer
    {
        private const string RankingSalt = "SIGN_SALT_PLACEHOLDER";

        /// <summary>
        /// The caller's rank (0 without a row of uniqueId) and row, and the first eight rows of map
        /// sceneNum, by key "1" to "8"; refused (code -1) unless to_md is the md5 of sceneNum,
        /// uniqueId and the salt.
        /// </summary>
        [Path("selectScore")]
        private object SelectScore(NameValueCollection form)
        {
            string uniqueId = form["uniqueId"] ?? "";
            string sign = Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(form["sceneNum"] + uniqueId + RankingSalt)));
            if (form["to_md"] != sign) return Back(-1, "Wrong signature.");
            int map = Int(form, "sceneNum");
            List<ServerRankRow> rows = data.rankings.Where(r => r.scene == map).OrderByDescending(r => r.totalScore).ToList();
            int mine = rows.FindIndex(r => r.uid.ToString() == uniqueId) + 1;
            ServerRankRow me = mine > 0 ? rows[mine - 1] : new ServerRankRow { scene = map };
            JsonObject myRanking = JsonSerializer.SerializeToNode(me, json).AsObject();
            myRanking["ranking"] = mine;
            var top = rows.Take(8).Select((row, i) => (key: (i + 1).ToString(), row)).ToList();
            return new
            {
                ranking = mine,
                selfranking = mine,
                skinId = me.skinId ?? "Skin_Default",
                myRanking,
                desDic = top.ToDictionary(t => t.key, t => t.row.Des()),
                physicallDic = top.ToDictionary(t => t.key, t => t.row.physicall),
                motionDic = top.ToDictionary(t => t.key, t => t.row.motion),
                scoreIdDic = top.ToDictionary(t => t.key, t => t.row.uid.ToString())
            };
        }
    }

    /// <summary>A player's row on a map (scene), with the field names of the game's RankingInfo.</summary>
    public class ServerRankRow
    {
        public int scene, uid, level, dayNum, huntNum, catchNum, cookNum, plantNum, dieNum, totalScore;
        public int animalId, jiangbei, huntMax, catchMax, cookMax, plantMax;
        public string nickName = "", skinId, physicall = "", motion = "";

        /// <summary>The row as the game's RankingInfo.FromDes reads it.</summary>
        public List<string> Des() => new object[]
        {
            nickName, dayNum, totalScore, level, huntNum, catchNum, cookNum, plantNum, dieNum, animalId, jiangbei, huntMax, catchMax, cookMax, plantMax
        }.Select(v => v.ToString()).ToList();

        /// <summary>
        /// Five to eleven players a map (more on the later maps); the first has no level and the
        /// fourth no account (uid 0).
        /// </summary>
        public static List<ServerRankRow> Seed()
        {
            string[] names = { "Ann", "Bo", "Cai", "Dee", "Eli", "Fay", "Gus", "Hui", "Ivy", "Jin", "Kai" };
            var rows = new List<ServerRankRow>();
            for (int map = 0; map < 7; map++)
                for (int i = 0; i < 5 + map; i++)
                {
                    var row = new ServerRankRow
                    {
                        scene = map, uid = i == 3 ? 0 : 20000 + map * 100 + i, nickName = names[i], level = i == 0 ? 0 : 1 + (i + map) % 12,
                        dayNum = 4 + (i * 7 + map * 3) % 30, huntNum = (i * 11 + map * 5) % 60, catchNum = (i * 7 + map) % 45,
                        cookNum = (i * 13 + map * 2) % 80, plantNum = (i * 5 + map * 7) % 70, dieNum = (i + map) % 6,
                        animalId = i % 5, jiangbei = 1 + i % 3, physicall = "stamina " + (50 + i * 5), motion = "moves " + (i + 1)
                    };
                    row.huntMax = row.huntNum + i;
                    row.catchMax = row.catchNum + i;
                    row.cookMax = row.cookNum + i;
                    row.plantMax = row.plantNum + i;
                    row.totalScore = row.dayNum * 100 + (row.huntNum + row.catchNum) * 10 + (row.cookNum + row.plantNum) * 5;
                    rows.Add(row);
                }
            return rows;
        }
    }
}
