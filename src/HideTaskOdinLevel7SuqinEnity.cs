/*
 * Drives the instrument: entering shows its buttons and runs HintEnity7Play if allowed, and
 * leaving hides them. PlayTheShuqin reports the task once, then toggles the YMG_Shuqin sound on
 * each press. EndPlayMusic hides the buttons, fades both renderers out and starts a delayed
 * sequence that equips an item and plays a sound.
 */
using System;
using UnityEngine;

public class HideTaskOdinLevel7SuqinEnity : MonoBehaviour
{
    public GameObject buttons;
    /// <summary>
    /// Makes the task event and the presentation command go out only on the first press.
    /// </summary>
    private bool taskStart;
    public HideTaskOdinLevel7 level7;
    public SpriteRenderer suqinRender;
    /// <summary>
    /// Starts false, so the first press plays the sound and the next one stops it.
    /// </summary>
    private bool playingMusic;
    public GameObject musicSign;
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.tag.Equals("Player"))
        {
            buttons.SetActive(true);
            XEntity player = collider.gameObject.GetComponent<XEntity>();
            if (player.CanUserCommand("HintEnity7Play"))
            {
                Singleton<CommandMgr>.Instance.ExecCommand(new PBCommand
                {
                    command = "HintEnity7Play",
                    uid = player.uid
                });
            }
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.tag.Equals("Player"))
        {
            buttons.SetActive(false);
        }
    }

    public void PlayTheShuqin()
    {
        if (!taskStart)
        {
            taskStart = true;
            PBHideEntity.Builder builder = new PBHideEntity.Builder();
            builder.entityType = "HideEntity6";
            builder.actionType = 3;
            Singleton<NetMgrExtend>.Instance.SendHideTaskEvent(builder);
            Singleton<XEntityPresentation.Command>.Instance.addCommands(new NativeXEntityPresentation.ChaoXiGuan7_KanJian());
        }
        if (playingMusic)
        {
            Singleton<AudioManager>.Instance.StopSound("YMG_Shuqin");
        }
        else
        {
            Singleton<AudioManager>.Instance.PlaySound("YMG_Shuqin", false);
        }
        playingMusic = !playingMusic;
    }

    private System.Collections.IEnumerator FinishPeopleTalk()
    {
        XEntity player = Singleton<XEntityMgr>.Instance.GetPlayer();
        player.ksmgr.EquipKS(new XkShuashaUsageEntityForTask("HideTask/Wupin_Kr/shuashaTask2"));
        yield return new WaitForSeconds(5f);
        Singleton<AudioManager>.Instance.PlaySound("YMG_FetchKS", false);
        yield break;
    }

    public void EndPlayMusic()
    {
        // DelayWork waits 1 second before starting FinishPeopleTalk, which waits 5 more, so the
        // fetch sound comes about 6 seconds after this call.
        StartCoroutine(utils.DelayWork(1f, () => StartCoroutine(FinishPeopleTalk())));
        buttons.SetActive(false);
        iTween.FadeTo(suqinRender.gameObject, iTween.Hash(new object[]
{
        "amount",
        0,
        "time",
        1f
}));
        // Needs a SpriteRenderer on this object; its game object is this one, so this object fades
        // out too.
        iTween.FadeTo(GetComponent<SpriteRenderer>().gameObject, iTween.Hash(new object[]
{
    "amount",
    0,
    "time",
    1f
}));
    }
}
