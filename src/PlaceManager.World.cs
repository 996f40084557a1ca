using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// The level's place: its things by day and cell, the window round door1 that shows them, and the
/// save of the player's things.
/// </summary>
public partial class PlaceManager
{
    /// <summary>
    /// Once, after Awake: loads the level's place (a level without one leaves the manager off) and
    /// its things, then starts the first build round door1.
    /// </summary>
    private void OnEnable()
    {
        if (init)
        {
            return;
        }
        init = true;
        placeData = PlaceUtil.LoadPlaceData(GameData.gameLevel);
        if (placeData == null)
        {
            enabled = false;
            return;
        }
        datas = new Dictionary<int, Dictionary<int, List<PlaceParam>>>();
        birdPoints = new Dictionary<float, Vector3[]>();
        PlaceUtil.BuildAllThings(datas, birdPoints, placeData, true);
        showObjs = new Dictionary<int, Dictionary<int, List<BaseWupi>>>();
        foreach (int day in datas.Keys)
        {
            showObjs[day] = new Dictionary<int, List<BaseWupi>>();
        }
        showObjs.TryAdd(GameManager.instance.dayCount, new Dictionary<int, List<BaseWupi>>());
        gameObjs = new Dictionary<string, List<BaseWupi>>();
        followObjs = new List<string>();
        limitXLong = (int)MapUtil.ShowLimitDis;
        limitZLong = (int)MapUtil.ShowLimitDis;
        clearTimeBetween = 1f;
        lastX = (int)GameManager.instance.door1.transform.position.x;
        lastZ = (int)GameManager.instance.door1.transform.position.z;
        StartCoroutine(ShowObjs(lastX - limitXLong, lastX + limitXLong, lastZ - limitZLong, lastZ + limitZLong, true, true));
    }

    /// <summary>
    /// A new thing: counted among the live ones and kept in today's cell where it stands.
    /// </summary>
    public void AddShowObj(BaseWupi baseWupi)
    {
        AddGameObj(baseWupi);
        Vector3 pos = baseWupi.transform.position;
        int xZ = (int)pos.x * 100 + (int)pos.z;
        Dictionary<int, List<BaseWupi>> cells = showObjs[GameManager.instance.dayCount];
        if (!cells.ContainsKey(xZ))
        {
            cells[xZ] = new List<BaseWupi>();
        }
        cells[xZ].Add(baseWupi);
    }

    public void AddGameObj(BaseWupi baseWupi)
    {
        if (!gameObjs.ContainsKey(baseWupi.tag))
        {
            gameObjs[baseWupi.tag] = new List<BaseWupi>();
        }
        gameObjs[baseWupi.tag].Add(baseWupi);
    }

    /// <summary>
    /// Writes the player's things to the level's database on a worker thread; once written, each
    /// keeps its cell and the list is emptied.
    /// </summary>
    private IEnumerator DelaySaveMyPersonalData()
    {
        inSaveCleaning = true;
        yield return null;
        SaveChangeDataObj();
        Thread thread = new Thread(SyncSaveAllData);
        thread.IsBackground = true;
        thread.Start();
        yield return new WaitUntil(() => !inSaveCleaning);
        AfterSaveReBuildData();
    }

    private void AddRankingParam(RankingParam param, int amount)
    {
        rankingMap.TryGetValue(param, out int count);
        rankingMap[param] = count + amount;
    }

    /// <summary>
    /// History counts for the rankings only for a player with an account.
    /// </summary>
    private bool CheckIfAddHistory()
    {
        return GameData.accountInfo != null;
    }

    /// <summary>
    /// A new day: each food type's counts of today start again.
    /// </summary>
    private void FlushAllHistory()
    {
        foreach (PlaceFood placeFood in foodHistory.Values)
        {
            placeFood.enterToday = 0;
            placeFood.dieToday = 0;
            placeFood.upgradeToday = 0;
            placeFood.contributeToday = 0;
        }
    }

    /// <summary>
    /// The live things of a tag that has moved, now counted from pos.
    /// </summary>
    private List<BaseWupi> NewMoveData(List<BaseWupi> baseWupis, Vector3 pos)
    {
        List<BaseWupi> live = baseWupis.FindAll(baseWupi => baseWupi != null);
        foreach (BaseWupi baseWupi in live)
        {
            baseWupi.gameDisPos = pos;
        }
        return live;
    }
}
