/*
 * Runs a collection minigame on the Level 7 object. Start caches the world positions under
 * signTargets and spawns one sign at once. Update then spawns one at a random target each time its
 * countdown expires. Each pickup reported through AddSign lights the next child of signObj and
 * plays a numbered sound. The fifth pickup ends spawning, unlocks the task, shows the Level 7
 * sign, moves doingNum to 3 and removes this component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HideTaskOdinLevel7LightingTask : MonoBehaviour
{
    private float produceTime;
    /// <summary>
    /// Stays 2.5 until the first pickup, after which every gap is 2 seconds.
    /// </summary>
    private float produceInterval = 2.5f;
    private string lightPrefabName;
    private List<Vector3> targetList;
    private int signCount;
    public Transform signObj;
    private bool gameEnd;
    public HideTaskOdinLevel7 level7;
    private void Start()
    {
        produceTime = produceTime = 2f;
        lightPrefabName = "HideTask_Kr/Odin_Level7/HintEnity6";
        // Added at run time, so the candles and the sign targets come from the hall's children.
        signObj = transform.Find("signObj");
        targetList = new List<Vector3>();
        // signTargets must have at least one child; with an empty list, Random.Range(0, 0) returns
        // 0 and the indexer throws.
        foreach (Transform target in transform.Find("signTargets"))
        {
            targetList.Add(target.position);
        }
        ProduceSign();
        level7 = GetComponent<HideTaskOdinLevel7>();
        // 99 matches no stage in InitDoingState while the minigame runs.
        level7.doingNum = 99;
    }

    private void Update()
    {
        if(produceTime > 0)
        {
            produceTime -= Time.deltaTime;
        }
        else if(!gameEnd)
        {
            ProduceSign();
            produceTime = produceInterval;
        }
    }

    private void ProduceSign()
    {
        XEntityPresentation.RowData rowData = new XEntityPresentation.RowData();
        rowData.ID = 12022;
        rowData.Tag = "LightingTaskOdinLevel7Sign";
        rowData.AssetDir = "HideTask_Kr/Odin_Level7/HintEnity6";
        rowData.TypeData = "7,1,1,1,1,0,1";
        // The integer Range excludes its upper bound; with 4 targets the index is 0 to 3.
        Vector3 target = targetList[UnityEngine.Random.Range(0, targetList.Count)];
        MapManager.Instance.SpawnMapEntity(rowData, target, "");
    }

    public void AddSign()
    {
        signCount++;
        if(signCount == 1)
        {
            Singleton<AudioManager>.Instance.PlaySound("YMG_CandleStartGlow", false);
        }
        if (signCount <= 5)
        {
            // Plays YMG_GetPaper1 through YMG_GetPaper5, one for each pickup.
            Singleton<AudioManager>.Instance.PlaySound("YMG_GetPaper"  + signCount, false);
            // Restarts the countdown, so the next sign appears 2 seconds after a pickup.
            produceTime = 2f;
            produceInterval = 2f;
            // signObj needs five children; the n-th pickup activates child n - 1.
            signObj.GetChild(signCount - 1).gameObject.SetActive(true);
            if(signCount == 5)
            {
                Singleton<AudioManager>.Instance.PlaySound("YMG_Fire", false);
                gameEnd = true;
                GetComponent<HideEntity>().SendEvent("AEvent.UnlockTask");
                level7.signRender.enabled = true;
                level7.doingNum = 3;
                // Removes only this component, so the Level 7 object stays.
                Destroy(this);
            }
        }
    }
}
