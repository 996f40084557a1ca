/*
 * Manages a placed barrier that can exist, be upgraded or stand broken, with normalObj, updateObj
 * and brokenObj as its three looks. A food counter grows every frame from elapsed game time
 * measured from checkPutDay and is capped at barrMaxDay. Building and recycling link the barrier
 * to a garrison entry in the save data through a key computed from the barrier's local position,
 * and freeing that entry sets its house to the zero vector. GetPlaceSave and RebuildSaveData store
 * and restore the counters, and the placement overrides stop the rotating parts of the normal and
 * upgraded looks while the barrier is being placed.
 */
using UnityEngine;
using Foundation.Tasks;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public partial class BarriorWupi : BaseYingdiWupi
{
    private void Awake()
    {
        // Starts in the normal look with the broken look, the upgraded look and the extra buttons
        // hidden. nowShowObj tracks which look is showing.
        base.Awake();
        this.normalObj.SetActive(true);
        this.brokenObj.SetActive(false);
        this.updateObj.SetActive(false);
        this.otherButtons.SetActive(false);
        this.nowShowObj = this.normalObj;
    }

    private void Start()
    {
        base.Start();
        this.barrMaxDay = 480;
    }

    private void Update()
    {
        base.Update();
        this.CheckIfBroken();
    }

    private void CheckIfBroken()
    {
        if (GameSysManager.instance.day > 0L)
        {
            // Time is sampled only once the day counter is positive; before that currentTime keeps
            // its last value. The sum of day and gameHour is truncated to int.
            this.currentTime = (int)(GameSysManager.instance.day + (long)GameSysManager.instance.gameHour);
        }
        // Food grows by the elapsed units, capped at 480, and checkPutDay moves forward. For
        // example, elapsed 3 with food 478 gives 480.
        if (this.currentTime - this.checkPutDay >= 1)
        {
            TaskService.instance.Task("送堡桑伯昨天走了", false);
            int grown = Mathf.Min(this.currentTime - this.checkPutDay, this.barrMaxDay);
            this.currentFood = Mathf.Min(this.currentFood + grown, this.barrMaxDay);
            if (this.currentFood <= this.barrMaxDay)
            {
                this.checkPutDay = this.currentTime;
            }
        }
    }

    public override void FinishToBuild()
    {
        base.FinishToBuild();
        List<KeyValuePair<Human, Dictionary<string, Vector3>>> garridis = GameSysManager.instance.GetSaveData().garridis;
        // The garrison key is the local position shifted by +5.4 on x, −0.8 on y and −1 on z.
        // HuishouBarr builds the same key, so the two must change together. Unity's Vector3 ==
        // compares approximately, so tiny float differences still match.
        Vector3 houseKey = new Vector3((float)((double)this.transform.localPosition.x + 5.4), (float)((double)this.transform.localPosition.y - 0.8), this.transform.localPosition.z - 1f);
        bool garrisonFreed = false;
        foreach (KeyValuePair<Human, Dictionary<string, Vector3>> current in garridis)
        {
            if (current.Key.house == houseKey)
            {
                // Only the first entry at the key is examined. It is freed once its day plus 480
                // is reached: with day 100, nowTime 580 frees it and nowTime 579 does not.
                if (current.Key.day + (long)this.barrMaxDay <= (long)GameSysManager.instance.nowTime)
                {
                    garrisonFreed = true;
                    current.Key.house = new Vector3(0f, 0f, 0f);
                }
                break;
            }
        }
        // Existence is decided only in the scene named GameScene; in any other scene isExist keeps
        // its value. A freed garrison makes the barrier exist, with food at 0 and growth counted
        // from now.
        if (SceneManager.GetActiveScene().name == "GameScene")
        {
            if (garrisonFreed)
            {
                this.isExist = true;
                this.currentTime = (int)(GameSysManager.instance.day + (long)GameSysManager.instance.gameHour);
                this.checkPutDay = this.currentTime;
                this.currentFood = 0;
            }
            else
            {
                this.isExist = false;
            }
        }
        this.SwitchCurrentObj(this.normalObj);
    }

    public override void StartPick()
    {
        // GetComponentsInChildren also returns the root's own component. StartPick lets every
        // rotator in both looks spin, and ReadyToPut stops them all and snaps both roots to
        // identity rotation.
        this.normalObj.GetComponent<ObjectRotating>().enabled = true;
        ObjectRotating[] rotators = this.normalObj.transform.GetComponentsInChildren<ObjectRotating>();
        for (int i = 0; i < rotators.Length; i++)
        {
            rotators[i].enabled = true;
        }
        this.updateObj.GetComponent<ObjectRotating>().enabled = true;
        rotators = this.updateObj.transform.GetComponentsInChildren<ObjectRotating>();
        for (int j = 0; j < rotators.Length; j++)
        {
            rotators[j].enabled = true;
        }
        base.StartPick();
    }

    public override void ReadyToPut()
    {
        this.normalObj.GetComponent<ObjectRotating>().enabled = false;
        ObjectRotating[] rotators = this.normalObj.transform.GetComponentsInChildren<ObjectRotating>();
        for (int i = 0; i < rotators.Length; i++)
        {
            rotators[i].enabled = false;
        }
        this.updateObj.GetComponent<ObjectRotating>().enabled = false;
        rotators = this.updateObj.transform.GetComponentsInChildren<ObjectRotating>();
        for (int j = 0; j < rotators.Length; j++)
        {
            rotators[j].enabled = false;
        }
        this.normalObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        this.updateObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        base.ReadyToPut();
    }

    public override void SureToPut()
    {
        // SureToPut and NotToPut stop only the root rotator of each look and reset the rotations
        // before calling the base class. Child rotators stay as ReadyToPut left them.
        this.normalObj.GetComponent<ObjectRotating>().enabled = false;
        this.updateObj.GetComponent<ObjectRotating>().enabled = false;
        this.normalObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        this.updateObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        base.SureToPut();
    }

    public override void NotToPut()
    {
        this.normalObj.GetComponent<ObjectRotating>().enabled = false;
        this.updateObj.GetComponent<ObjectRotating>().enabled = false;
        this.normalObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        this.updateObj.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        base.NotToPut();
    }

    private void OnTriggerEnter(Collider collider)
    {
        // Contact is ignored while the barrier does not exist. currentTime is refreshed here, as
        // in CheckIfBroken, before ShowBuild runs.
        if (collider.gameObject.tag == "PLAYER" && this.isExist)
        {
            if (GameSysManager.instance.day > 0L)
            {
                this.currentTime = (int)(GameSysManager.instance.day + (long)GameSysManager.instance.gameHour);
            }
            base.ShowBuild(true);
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == "PLAYER" && this.isExist)
        {
            base.ShowBuild(false);
        }
    }

    public override PlaceSave GetPlaceSave()
    {
        PlaceSave result = base.GetPlaceSave();
        // The generic property list is left empty, and the barrier's state is written to its own
        // PlaceSave fields.
        result.wupiPropList = new List<double>();
        // A barrier that does not exist is saved as state 2; on load, state 2 shows the broken
        // object and skips restoring the other fields, and state 0 makes it exist again.
        result.barrState = ((!this.isExist) ? 2 : 0);
        result.barrCurrentFood = this.currentFood;
        result.barrLastPutDay = this.lastPutDay;
        result.barrCheckPutDay = this.checkPutDay;
        result.barrIsEnd = this.isEnd;
        // barrTime is one shared value on CommDataController, so every barrier saves the same
        // number and the last barrier restored sets it for all of them.
        result.barrTime = CommDataController.instance.barrTime;
        return result;
    }

    public override void RebuildSaveData(PlaceSave data)
    {
        base.RebuildSaveData(data);
        // State 2 returns early, so isExist stays false and the saved food and day counters are
        // not applied.
        if (data.barrState == 2)
        {
            this.SwitchCurrentObj(this.brokenObj);
            return;
        }
        this.isExist = true;
        this.currentFood = data.barrCurrentFood;
        this.lastPutDay = data.barrLastPutDay;
        this.checkPutDay = data.barrCheckPutDay;
        this.isEnd = data.barrIsEnd;
        CommDataController.instance.barrTime = data.barrTime;
    }

    public void UpdateBarr()
    {
        // Upgrading needs at least 10 materials and uses exactly 10; with fewer, nothing changes.
        // Food restarts at 0 and both day markers are set to the current day plus hour, so growth
        // starts over.
        if (this.currentMaterialAmount < 10)
        {
            return;
        }
        this.currentFood = 0;
        this.lastPutDay = (int)(GameSysManager.instance.day + (long)GameSysManager.instance.gameHour);
        this.checkPutDay = (int)(GameSysManager.instance.day + (long)GameSysManager.instance.gameHour);
        this.hasUpdate = true;
        this.SwitchCurrentObj(this.updateObj);
        this.isExist = true;
        this.currentMaterialAmount -= 10;
        this.UpdateResourceNums();
        TaskService.instance.Task("BARRIOR_UPDATE_AWARD", false);
    }

    public void HuishouBarr()
    {
        // Frees the first garrison at this barrier's key, built with the same offsets as in
        // FinishToBuild. It then marks the barrier as ended with isEnd 4 and as no longer
        // existing, and leaves the shown look unchanged.
        Vector3 houseKey = new Vector3((float)((double)this.transform.localPosition.x + 5.4), (float)((double)this.transform.localPosition.y - 0.8), this.transform.localPosition.z - 1f);
        List<KeyValuePair<Human, Dictionary<string, Vector3>>> garridis = GameSysManager.instance.GetSaveData().garridis;
        foreach (KeyValuePair<Human, Dictionary<string, Vector3>> current in garridis)
        {
            if (current.Key.house == houseKey)
            {
                current.Key.house = new Vector3(0f, 0f, 0f);
                break;
            }
        }
        this.isEnd = 4;
        this.isExist = false;
    }

    /// <summary>
    /// Serves as both the food ceiling and the garrison duration. Start assigns the same 480 again.
    /// </summary>
    private int barrMaxDay = 480;

    private int lastPutDay;

    private int checkPutDay;

    /// <summary>
    /// Saved and restored as it is; HuishouBarr sets it to 4.
    /// </summary>
    private int isEnd;

    /// <summary>
    /// While false, trigger contact is ignored and the barrier is saved as state 2.
    /// </summary>
    private bool isExist;

    private bool hasUpdate;

    [SerializeField]
    public GameObject normalObj;

    [SerializeField]
    public GameObject brokenObj;

    [SerializeField]
    public GameObject otherButtons;

    [SerializeField]
    public GameObject updateObj;

    [SerializeField]
    public CapsuleCollider bodyCollier;
}
