/*
 * Drives a statue that shows an open sprite while the player is inside it and a closed one after
 * they leave. On entry, if the player can run HintEnity8MofaPeople and entity 2133 exists, that
 * entity is hidden and given op 14005 before the command runs. PutOdinBaoshiOn checks whether the
 * player wears item 126. If so, it reports the task, plays a sound, shows 2133 again and passes
 * the gem through the player's hand onto the statue. If not, it queues a pickup and moves the
 * player and the server entity.
 */
using System;
using UnityEngine;

public class HideTaskOdinStatue : BaseWupi
{
    public GameObject baoshiObj;
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.tag.Equals("Player"))
        {
            // The as cast yields null when the asset is missing or is not a Sprite, and the
            // renderer then shows nothing.
            GetComponent<SpriteRenderer>().sprite = (Resources.Load("HideTask_Kr/Odin_Level8/mofaPeopleOpen") as Sprite);
            XEntity player = collider.gameObject.GetComponent<XEntity>();
            if (player.CanUserCommand("HintEnity8MofaPeople"))
            {
                XEntityPresentation.RowData rowData = new XEntityPresentation.RowData();
                rowData.ID = 14005;
                XObjectEntity xobjectEntity = Singleton<XEntityMgr>.Instance.GetEntity(2133L) as XObjectEntity;
                // The command runs only inside this check, so a missing entity 2133 means no
                // command.
                if (xobjectEntity != null)
                {
                    xobjectEntity.PresentationToHide();
                    XEntityPresentation.RequireOp(rowData, xobjectEntity);
                    Singleton<CommandMgr>.Instance.ExecCommand(new PBCommand
                    {
                        command = "HintEnity8MofaPeople",
                        uid = player.uid
                    });
                }
            }
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.tag.Equals("Player"))
        {
            GetComponent<SpriteRenderer>().sprite = (Resources.Load("HideTask_Kr/Odin_Level8/mofaPeopleClose") as Sprite);
        }
    }

    public void PutOdinBaoshiOn()
    {
        if (XEntityPresentation.IsPlayerDressed(126))
        {
            PBHideEntity.Builder builder = new PBHideEntity.Builder();
            builder.entityType = "HideEntity6";
            builder.actionType = 3;
            Singleton<NetMgrExtend>.Instance.SendHideTaskEvent(builder);
            Singleton<AudioManager>.Instance.PlaySound( "YMG_Magica", false);
            XObjectEntity xobjectEntity = Singleton<XEntityMgr>.Instance.GetEntity(2133L) as XObjectEntity;
            if (xobjectEntity != null)
            {
                xobjectEntity.PresentationToShow();
            }
            // With false, the gem keeps its local offset, now relative to the hand, and its scale
            // is reset to 1.
            baoshiObj.transform.SetParent(Singleton<XEntityMgr>.Instance.GetPlayer().presentation.HandRoot, false);
            baoshiObj.transform.localScale = new Vector3(1f, 1f, 1f);
            StartCoroutine(EndPutOdinBaoshi());
            
        }
        else
        {
            XEntity player = Singleton<XEntityMgr>.Instance.GetPlayer();
            Singleton<CommandMgr>.Instance.AddCommand(new PBCommand
            {
                command = "pickup",
                uid = 19L
            });
            player.directionalCtrl.MoveToDirection(-1);
            XEntity odinServer = XEntityPresentation.GetOdinServer();
            // Unity's bool conversion treats a destroyed entity as absent as well as a null one.
            if (odinServer)
            {
                odinServer.directionalCtrl.MoveToDirection(1);
                odinServer.directionalCtrl.SwitchDirection(-1);
            }
        }
    }

    private System.Collections.IEnumerator EndPutOdinBaoshi()
    {
        // The gem shows in the player's hand for half a second, then sits on the statue.
        yield return new WaitForSeconds(0.5f);
        baoshiObj.transform.SetParent(this.transform, false);
       
        yield break;
    }

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
    }
}
