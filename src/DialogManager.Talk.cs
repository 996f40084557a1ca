using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class DialogManager
{
    public static DialogManager Instance => instance;

    public bool playerCanMove = true;

    /// <summary>
    /// Shows the line over its speaker (a Text "popTalk" on the speaker) for its time.
    /// </summary>
    public IEnumerator StartPopTalk(PopTalkInfo info)
    {
        Text talk = new GameObject("popTalk").AddComponent<Text>();
        talk.transform.SetParent(info.speaker.transform, false);
        talk.transform.localPosition = new Vector3(0f, 1.5f, 0f);
        talk.text = info.sayInfo;
        yield return new WaitForSeconds(info.lastTime);
        if (info.autoEnd && talk != null)
        {
            Destroy(talk.gameObject);
        }
    }

    /// <summary>
    /// Stops the story's loading; the story loads nothing here.
    /// </summary>
    public void SbLoadStop()
    {
    }
}
