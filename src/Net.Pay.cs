using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// What the pay forms send beside the account: the app that sells (its identifier), the store
/// channel and the platform, and the phone's activity that hands an order to the pay apps.
/// </summary>
public partial class Net
{
    public int channelCode = 0;

    private AndroidJavaObject activity;

    public string unitId
    {
        get { return Application.identifier; }
    }

    public string platform
    {
        get { return Application.platform.ToString(); }
    }

    public AndroidJavaObject currentActivity
    {
        get
        {
            if (activity == null)
            {
                activity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
            }
            return activity;
        }
    }

    /// <summary>
    /// A pay form to the path of the game's server, with the project and version.
    /// </summary>
    public UnityWebRequest PayPost(string path, WWWForm form)
    {
        form.AddField("project", this.project);
        form.AddField("version", this.version);
        return UnityWebRequest.Post(this.host + path, form);
    }

    /// <summary>
    /// Sends the request; back gets the answer's text, or "" when it failed.
    /// </summary>
    public IEnumerator RequestUseWeb(UnityWebRequest request, string name, Action<string> back)
    {
        yield return request.SendWebRequest();
        if (request.result != UnityWebRequest.Result.Success)
        {
            Debug.Log(name + ": " + request.error);
            back("");
        }
        else
        {
            back(request.downloadHandler.text);
        }
    }
}
