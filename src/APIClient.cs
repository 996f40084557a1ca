using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The game server's client: what the server knows of this player.
/// </summary>
public class APIClient
{
    public static APIClient instance = new APIClient();

    public int playGames;

    /// <summary>
    /// Asks the server to reset the password of the user in args (uid).
    /// </summary>
    public void ResetPass(Dictionary<string, object> args)
    {
        WWWForm form = new WWWForm();
        foreach (KeyValuePair<string, object> arg in args)
        {
            form.AddField(arg.Key, arg.Value.ToString());
        }
        form.AddField("project", Net.Instance.project);
        form.AddField("version", Net.Instance.version);
        UnityWebRequest.Post(Net.Instance.host + "reset_pass", form).SendWebRequest();
    }
}
