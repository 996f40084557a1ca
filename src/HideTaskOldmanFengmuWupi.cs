/*
 * Runs the grave task. Until startFushen is set, Update waits for mousePoint to pass the room's
 * right edge, then plays the ghost animation, turns off this collider and destroys the WaterTask
 * objects. CheckFengmuGetWater applies the same edge test to a position it is given and does the
 * reporting and state change. BeShow places the hidden ghost at random on the first build, and the
 * player's first touch sends the task event once. The two ghost coroutines work with iTween fades
 * and moves, timed sounds and delayed hides, and OldmanGhostCome also spawns entities and swaps
 * presentations.
 */
using System;
using System.Collections;
using UnityEngine;

public class HideTaskOldmanFengmuWupi : BaseWupi
{
    public Transform ghostTran;
    public SpriteRenderer ghostRender;
    public Transform fenmuTran;
    public Transform mousePoint;
    /// <summary>
    /// Set by Update, CheckFengmuGetWater and the Done branch of CheckWupingsShow; once true,
    /// Update stops watching mousePoint.
    /// </summary>
    private bool startFushen;
    public Transform fushenTarget;
    private bool taskStart;
    private void Start()
    {
        // Calls the state check by name every 2 seconds, starting at once.
        InvokeRepeating("CheckWupingState", 0f, 2f);
    }

    private void Update()
    {
        if (!startFushen && mousePoint != null)
        {
            RoomData currRoomData = Singleton<HideMgr>.Instance.GetCurrRoomData();
            if(currRoomData != null && mousePoint.position.x > currRoomData.rect.xMax)
            {
                startFushen = true;
                StartCoroutine("ComeToPeopleBody");
                // With the collider off, the trigger no longer fires for this object.
                GetComponent<Collider>().enabled = false;
                GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("WaterTask");
                if (gameObjects.Length > 0)
                {
                    foreach (GameObject go in gameObjects)
                    {
                        Destroy(go);
                    }
                }
            }
        }
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.tag.Equals("Player"))
        {
            // The event is sent once per component, however many times the player enters.
            if (!taskStart)
            {
                taskStart = true;
                PBHideEntity.Builder builder = new PBHideEntity.Builder();
                builder.entityType = "HideEntity4";
                builder.actionType = 3;
                Singleton<NetMgrExtend>.Instance.SendHideTaskEvent(builder);
            }
        }
    }

    private IEnumerator OldmanThankyou()
    {
        // Converts the target's world position to screen space with the main camera, which must
        // exist.
        XEntityPresentation.Command.GuideAt(Camera.main.WorldToScreenPoint(fushenTarget.transform.position));
        XEntity player = Singleton<XEntityMgr>.Instance.GetPlayer();
        player.ksmgr.EquipKS(new XkShuashaUsageEntityForTask("HideTask/Wupin_Kr/shuashaTask1"));
        yield return new WaitForSeconds(3f);
        Singleton<BubblesMgr>.Instance.SetBubbleMessage(73780, fushenTarget.gameObject, 60f, 0f, 0.5f);
        yield break;
    }

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        // Only the first build resets the ghost; later shows leave it where it is.
        if (isFirstBuild)
        {
            CheckWupingsShow(0);
        }
    }
    private void CheckWupingsShow(int taskEnd)
    {
        // Example: with this object at (2, 0) and offsets (1, -1), the ghost goes to (3, -1, 0).
        if (taskEnd <= 0)
        {
            ghostRender.enabled = false;
            float offsetX = UnityEngine.Random.Range(-1.3f, 3.4f);
            float offsetY = UnityEngine.Random.Range(-1.5f, 1.7f);
            ghostTran.position = new Vector3(base.transform.position.x + offsetX, base.transform.position.y + offsetY, 0f);
        }
        else
        {
            MyState = XEntityStatue.eWupingStatus.Done;
            startFushen = true;
            ghostRender.enabled = false;
            // In the Done branch the grave object also moves to a fixed local position and the
            // watch in Update is turned off.
            fenmuTran.localPosition = new Vector3(1.162f, -2.176f, 0);
            float offsetX = UnityEngine.Random.Range(-1.3f, 3.4f);
            float offsetY = UnityEngine.Random.Range(-1.5f, 1.7f);
            ghostTran.position = new Vector3(base.transform.position.x + offsetX, base.transform.position.y + offsetY, 0f);
        }
    }

    public void CheckFengmuGetWater(Vector3 pos)
    {
        RoomData currRoomData = Singleton<HideMgr>.Instance.GetCurrRoomData();
        // Unlike Update, this test does not check startFushen, so every call past the edge reports
        // again.
        if (currRoomData != null && pos.x > currRoomData.rect.xMax)
        {
            PBHideEntity.Builder builder = new PBHideEntity.Builder();
            builder.entityType = "HideEntity4";
            builder.actionType = 3;
            Singleton<NetMgrExtend>.Instance.SendHideTaskEvent(builder);
            Singleton<CommandMgr>.Instance.AddCommand(new NativeXEntityPresentation.FengmuFushenEvent());
            startFushen = true;
            FengmuChangeState(-1);
            GetComponent<Collider>().enabled = false;
            GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("WaterTask");
            if (gameObjects.Length > 0)
            {
                foreach (GameObject go in gameObjects)
                {
                    Destroy(go);
                }
            }
        }
    }

    private IEnumerator ComeToPeopleBody()
    {
        ghostRender.enabled = true;
        Singleton<AudioManager>.Instance.PlaySound("YMG_GhostCome", false);
        // This is an absolute world point, not an offset from this object, and z is 0.
        Vector3 destination = new Vector3(UnityEngine.Random.Range(-2.1f, -1.3f), UnityEngine.Random.Range(-2.3f, 1.7f));
        iTween.FadeTo(ghostRender.gameObject, iTween.Hash(new object[]
    {
        "amount",
        1,
        "time",
        0.6f
    }));
        iTween.MoveTo(ghostRender.gameObject, iTween.Hash(new object[]
        {
        "x",
        destination.x,
        "y",
        destination.y,
        "time",
        0.6f,
        }));
        // The 0.8 second wait is longer than the 0.6 second tweens, so the move ends before the
        // ghost is hidden.
        yield return new WaitForSeconds(0.8f);
        Singleton<AudioManager>.Instance.PlaySound("YMG_GhostGo", false);
        ghostRender.enabled = false;
        yield break;
    }

    private IEnumerator OldmanGhostCome()
    {
        PBHideEntity.Builder builder = new PBHideEntity.Builder();
        builder.entityType = "HideEntity4_1";
        builder.actionType = 3;
        Singleton<NetMgrExtend>.Instance.SendHideTaskEvent(builder);
        GetComponent<Collider>().enabled = false;
        ghostRender.enabled = true;
        Singleton<AudioManager>.Instance.PlaySound("YMG_GhostCome", false);
        iTween.FadeTo(ghostRender.gameObject, iTween.Hash(new object[]
        {
        "amount",
        1,
        "time",
        0.6f,
        "easetype",
        iTween.EaseType.easeInOutSine
        }));
        // The target's position is read once here, so the ghost does not follow later moves of
        // fushenTarget.
        iTween.MoveTo(ghostRender.gameObject, iTween.Hash(new object[]
        {
        "x",
        fushenTarget.transform.position.x,
        "y",
        fushenTarget.transform.position.y,
        "time",
        0.6f,
        "easetype",iTween.EaseType.linear
        }));
        Singleton<AudioManager>.Instance.PlaySound("YMG_GhostGo", false);
        // The ghost object needs an AudioSource; without one, reading volume throws.
        AudioSource ghostAudio = this.ghostRender.gameObject.GetComponent<AudioSource>();
        float startVolume = ghostAudio.volume;
        // The volume keeps fading for 1.5 seconds, past the hide at 0.9 seconds.
        iTween.ValueTo(gameObject, iTween.Hash(new object[]
        {
            "from",
            startVolume,
            "to",
            0f,
            "time",
            1.5f,
            "easetype",
            "easeInOutCubic",
            "onupdate",
            new Action<object>(delegate(object val)
            {
                 // iTween passes the value boxed, so it is converted back to a float.
                 ghostAudio.volume = Convert.ToSingle(val);
           })
        }));
        yield return new WaitForSeconds(0.9f);
        ghostRender.enabled = false;
        Vector3 pos = new Vector3(base.transform.position.x, base.transform.position.y, 0f);
        XEntityPresentation.RowData rowData = new XEntityPresentation.RowData();
        rowData.ID = 12004;
        rowData.Name = "";
        IMapEntity mapEntity = MapManager.Instance.SpawnMapEntity(rowData, pos, "HideTask");
        // The spawn already used the first row, so rowData can now be reused for entity 2130.
        rowData = new XEntityPresentation.RowData();
        rowData.ID = 12018;
        rowData.Name = "HideTask4_1";
        XEntityPresentation.RowData rowData2 = new XEntityPresentation.RowData();
        rowData2.ID = 12022;
        rowData2.Name = "HideTask4_1_";
        rowData2.TypeData = "3,0,1,1,1,0,0";
        // Entities 2130 and 2131 are handled separately, and a missing one only skips its own
        // swap.
        XObjectEntity xobjectEntity = Singleton<XEntityMgr>.Instance.GetEntity(2130L) as XObjectEntity;
        if (xobjectEntity != null)
        {
            xobjectEntity.PresentationToHide();
            XEntityPresentation.RequireOp(rowData, xobjectEntity);
        }
        xobjectEntity = (Singleton<XEntityMgr>.Instance.GetEntity(2131L) as XObjectEntity);
        if (xobjectEntity != null)
        {
            xobjectEntity.PresentationToHide();
            XEntityPresentation.RequireOp(rowData2, xobjectEntity);
        }
        yield return new WaitForSeconds(1f);
        // The bubble appears about 1.9 seconds after the coroutine starts, attached to the entity
        // spawned above.
        Singleton<BubblesMgr>.Instance.SetBubbleMessage(73779, mapEntity.node, 60f, 0f, 0.5f);
        yield break;
    }
}
