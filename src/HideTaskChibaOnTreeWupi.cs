/*
 * Runs a falling-object task: when the player touches this object while it is still Undo, it
 * detaches, drops under gravity and triggers a presentation swap on entity 2128, a bubble command
 * and a state change. While it falls fast enough, the floor object grows and slides down. Update
 * also watches birdPoint, and the first time it passes the current room's right edge, a speaking
 * entity is spawned at the tree. A state check runs every two seconds and on each BeShow, and
 * removes every BirdTask-tagged object once the state is Done.
 */
using System;
using UnityEngine;
using System.Collections;

public class HideTaskChibaOnTreeWupi : BaseWupi
{
    /// <summary>
    /// Read every frame; it is set to null after it crosses the room's right edge, and that stops
    /// both branches of Update.
    /// </summary>
    public Transform birdPoint;
    public Transform chibaoTreeObj;
    public Transform chibaFloorObj;
    private bool chibaDown;
    /// <summary>
    /// Makes the floor animation start at most once per component.
    /// </summary>
    private bool startDown;
    private void Start()
    {
        // Starts at once and repeats every 2 seconds, so BirdTask objects go soon after MyState
        // becomes Done, whatever set it.
        InvokeRepeating("CheckWupingState", 0f, 2f);
    }

    private void Update()
    {
        if (birdPoint != null)
        {
            RoomData currRoomData = Singleton<HideMgr>.Instance.GetCurrRoomData();
            // Example: with rect.xMax 10 and birdPoint at x 10.5, the speech starts, and clearing
            // birdPoint keeps it from starting again.
            if (currRoomData != null && birdPoint.position.x > currRoomData.rect.xMax)
            {
                StartCoroutine("SpeakChibaDownFloor");
                birdPoint = null;
            }
            else if(GetComponent<Rigidbody>().velocity.y < -15 && !startDown)
            {
                startDown = true;
                // Captured before localScale is zeroed, so the target is twice the world scale but
                // applied as a local scale, with z unchanged.
                Vector3 scale = chibaFloorObj.lossyScale;
                chibaFloorObj.localScale = Vector3.zero;
                // With speed held at 0, activating the object does not advance the clip before its
                // length is read; speed 1.1 then lets it finish a little before the scale tween.
                chibaFloorObj.GetComponent<Animator>().speed = 0;
                chibaFloorObj.gameObject.SetActive(true);
                float animTime = chibaFloorObj.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
                chibaFloorObj.GetComponent<Animator>().speed = 1.1f;
                iTween.ScaleTo(chibaFloorObj.gameObject, iTween.Hash(new object[]
                {
                    "scale",
                    new Vector3(scale.x*2,scale.y*2,scale.z),"time",animTime
                }));
                // Raised by 1 and then moved by -2.5, so it ends 1.5 units below its starting
                // height.
                chibaFloorObj.localPosition = new Vector3(chibaFloorObj.localPosition.x, chibaFloorObj.localPosition.y + 1, chibaFloorObj.localPosition.z);
                iTween.MoveBy(chibaFloorObj.gameObject, iTween.Hash(new object[]
                {
                    "amount",
                    new Vector3(0f, -2.5f, 0f),"time",animTime+0.4f,
                }));
            }
        }
    }

    /// <summary>
    /// Started by name from three places, and each start spawns another entity 12017 at the tree.
    /// </summary>
    private IEnumerator SpeakChibaDownFloor()
    {
        XEntityPresentation.RowData rowData = new XEntityPresentation.RowData();
        rowData.ID = 12017;
        rowData.Name = "";
        IMapEntity mapEntity = MapManager.Instance.SpawnMapEntity(rowData, chibaoTreeObj.position, "HideTask");
        yield return new WaitForSeconds(1.8f);
        Singleton<BubblesMgr>.Instance.SetBubbleMessage(73783, mapEntity.node, 60f, 0f, 0.5f);
        yield break;
    }
    /// <summary>
    /// Runs the Done check at once instead of waiting for the next two-second poll.
    /// </summary>
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        CheckWupingState();
    }
    private void CheckWupingState()
    {
        if (this.MyState == XEntityStatue.eWupingStatus.Done)
        {
            GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("BirdTask");
            if(gameObjects.Length > 0)
            {
                foreach(GameObject go in gameObjects)
                {
                    Destroy(go);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same room-edge test as Update but on a position from the caller, with no once-only
    /// guard.
    /// </summary>
    public void CheckChibaDownFloor(Vector3 pos)
    {
        RoomData currRoomData = Singleton<HideMgr>.Instance.GetCurrRoomData();
        if (currRoomData != null && pos.x > currRoomData.rect.xMax)
        {
            StartCoroutine("SpeakChibaDownFloor");
        }
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.tag.Equals("Player") && MyState == XEntityStatue.eWupingStatus.Undo)
        {
            // Unparenting lets the gravity fall move in world space instead of with the old
            // parent.
            base.transform.parent = null;
            GetComponent<Rigidbody>().useGravity = true;
            chibaoTreeObj.GetComponent<Collider>().enabled = true;
            XEntity player = collider.gameObject.GetComponent<XEntity>();
            XEntityPresentation.RowData rowData = new XEntityPresentation.RowData();
            rowData.ID = 12020;
            // If entity 2128 is missing, the presentation swap and command are skipped, but the
            // fall and the state change still happen.
            XObjectEntity xobjectEntity = Singleton<XEntityMgr>.Instance.GetEntity(2128L) as XObjectEntity;
            if (xobjectEntity != null)
            {
                xobjectEntity.PresentationToHide();
                XEntityPresentation.RequireOp(rowData, xobjectEntity);
                if (player.CanUserCommand("BubblesClickTask13"))
                {
                    Singleton<CommandMgr>.Instance.ExecCommand(new PBCommand
                    {
                        command = "BubblesClickTask13",
                        uid = player.uid
                    });
                }
            }
            WupingChangeState(500);
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        // Fires when the player leaves in Done state while still at or left of the room edge, the
        // opposite side of the xMax test in CheckChibaDownFloor.
        if (collider.tag.Equals("Player") && MyState == XEntityStatue.eWupingStatus.Done)
        {
            RoomData currRoomData = Singleton<HideMgr>.Instance.GetCurrRoomData();
            if (currRoomData != null && collider.transform.position.x <= currRoomData.rect.xMax)
            {
                XEntity player = collider.gameObject.GetComponent<XEntity>();
                if (player.CanUserCommand("BubblesClickTask13"))
                {
                    Singleton<CommandMgr>.Instance.ExecCommand(new PBCommand
                    {
                        command = "BubblesClickTask13",
                        uid = player.uid
                    });
                }
                StartCoroutine("SpeakChibaDownFloor");
            }
        }
    }

    /// <summary>
    /// Reports action 3 for HideEntity3, turns the server entity if there is one, queues a pickup
    /// command for uid 18 and moves the player in direction -1.
    /// </summary>
    public void GetChibaOnPackage()
    {
        PBHideEntity.Builder builder = new PBHideEntity.Builder();
        builder.entityType = "HideEntity3";
        builder.actionType = 3;
        Singleton<NetMgrExtend>.Instance.SendHideTaskEvent(builder);
        XEntity odinServer = XEntityPresentation.GetOdinServer();
        if (odinServer != null)
        {
            odinServer.directionalCtrl.SwitchDirection(-1);
        }
        XEntity player = Singleton<XEntityMgr>.Instance.GetPlayer();
        Singleton<CommandMgr>.Instance.AddCommand(new PBCommand
        {
            command = "pickup",
            uid = 18L
        });
        player.directionalCtrl.MoveToDirection(-1);
    }
}
