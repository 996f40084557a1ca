using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MyLib.Ashx;
using UnityEngine;
using UnityEngine.Networking;

namespace MyLib
{
    /// <summary>
    /// The account requests to the game server: backups of the save, the account's detail, the
    /// password reset flag, and the check that the server can be reached.
    /// </summary>
    public static class AccountRequest
    {
        private static UnityWebRequest Post(string path, WWWForm form, string project)
        {
            form.AddField("project", project);
            form.AddField("version", Net.Instance.version);
            return UnityWebRequest.Post(Net.Instance.host + path, form);
        }

        /// <summary>
        /// The phone's save: its gold, the shop things bought and the levels played.
        /// </summary>
        private static ImportInfo MySave()
        {
            DBManager db = DBManager.instance;
            ImportInfo save = new ImportInfo { goldNum = db.GetGold(), levelInfos = new List<ImportLevelInfo>() };
            save.shopThing = string.Join(",", Enum.GetValues<ShopThing>().Where(thing => PlayerPrefs.GetInt("shopHasBuy" + thing.type) == 1));
            for (int level = 1; level < db.storys.Length; level++)
            {
                if (db.storys[level] > 0)
                {
                    save.levelInfos.Add(new ImportLevelInfo { level = level });
                }
            }
            return save;
        }

        /// <summary>
        /// Backs the save up to the account; nothing without an account (uid 0).
        /// </summary>
        public static IEnumerator SaveBackUp(string project, int playerId, int uid)
        {
            if (uid == 0)
            {
                yield break;
            }
            WWWForm form = new WWWForm();
            form.AddField("uid", uid);
            form.AddField("playerId", playerId);
            form.AddField("backup", JsonUtility.ToJson(MySave()));
            UnityWebRequest request = Post("save_backup", form, project);
            yield return request.SendWebRequest();
        }

        /// <summary>
        /// Backs the save up to the new account, then ends the account board's wait.
        /// </summary>
        public static IEnumerator AppCreateAccount(int playerId, int uid)
        {
            yield return SaveBackUp(Net.Instance.project, playerId, uid);
            AccountLoginManager.instance.Init();
        }

        /// <summary>
        /// Loads the account and its last backup; the notices are set once it has loaded.
        /// </summary>
        public static IEnumerator AppReloadAccountDetail(int playerId, bool showTip)
        {
            WWWForm form = new WWWForm();
            form.AddField("uid", playerId);
            UnityWebRequest request = Post("account_detail", form, Net.Instance.project);
            yield return request.SendWebRequest();
            Result<AccountDetail> back = request.result == UnityWebRequest.Result.Success ? JsonUtility.FromJson<Result<AccountDetail>>(request.downloadHandler.text) : null;
            if (back == null || back.code != 1)
            {
                if (showTip)
                {
                    StaticValues.instance.CreateShineMes(StaticValues.instance.CHECK_NETWORK);
                }
                yield break;
            }
            GameData.accountInfo = back.data.account;
            GameData.myBackupInfo = back.data.backup;
            XmlManager.instance.account.userName = back.data.userName;
            XmlManager.instance.saveXml();
            Net.Instance.noticeInfos = new List<string>();
        }

        public static IEnumerator SetNeedReset(string userName, int uid)
        {
            WWWForm form = new WWWForm();
            form.AddField("username", userName);
            form.AddField("uid", uid);
            UnityWebRequest request = Post("set_need_reset", form, Net.Instance.project);
            yield return request.SendWebRequest();
        }

        /// <summary>
        /// True, with the network tip, when the server cannot be reached.
        /// </summary>
        public static bool InterceptForNetError()
        {
            UnityWebRequest request = UnityWebRequest.Get(Net.Instance.host);
            request.timeout = 5;
            request.SendWebRequest();
            if (!request.isNetworkError)
            {
                return false;
            }
            StaticValues.instance.CreateShineMes(StaticValues.instance.CHECK_NETWORK);
            return true;
        }
    }
}
