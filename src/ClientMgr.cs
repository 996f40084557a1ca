using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The player's quest progress on the game's server: the archive (also kept in PlayerPrefs) and
/// the user's updates, each posted with the account's uid.
/// </summary>
public class ClientMgr
{
    public static ClientMgr Instance = new ClientMgr();

    public void ArchiveUpdate()
    {
        string archive = ArchiveTask.Write(GlobalVariables.Instance.arcTaskDict.Values);
        PlayerPrefs.SetString("arcTask", archive);
        PlayerPrefs.Save();
        this.Post("archive_update", "archive", archive);
    }

    public void UpdateUser(int type, string data)
    {
        this.Post("update_user", "type", type.ToString(), "data", data);
    }

    /// <summary>
    /// Posts the fields (name, value, ...) to the server's path; the answer is not waited for.
    /// </summary>
    public void Post(string path, params string[] fields)
    {
        WWWForm form = new WWWForm();
        form.AddField("uid", Net.Instance.uid);
        for (int i = 0; i + 1 < fields.Length; i += 2)
        {
            form.AddField(fields[i], fields[i + 1]);
        }
        UnityWebRequest.Post(Net.Instance.host + path, form).SendWebRequest();
    }
}
