/*
 * Keeps per-day tables of placement parameters keyed by map cell, and turns them into scene
 * objects through CreateManager around the position of GameManager's door1. Update watches that
 * position. When door1 enters a new whole-number cell and the interval has passed, CleanObjs
 * retires objects outside the window, and the ShowObjs coroutine reshows or rolls what lies
 * inside, calling AddData per parameter and then InitFamilyState. The cleaning flag is shared by
 * these steps, so one pass runs at a time. Moved and player-owned objects, food history and
 * ranking counts are tracked too, and save files are written by a loop that blocks with
 * Thread.Sleep between writes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Threading;
using System.Text;
using System.IO;

public partial class PlaceManager : MonoBehaviour
{
    /// <summary>
    /// Singleton set by the first Awake; a later copy destroys its own component.
    /// </summary>
    public static PlaceManager instance;
    public Dictionary<int, Vector3> trapTotals;
    /// <summary>
    /// Food records keyed by food type, filled by AddFoodHistory; a new entry starts with every
    /// counter at zero.
    /// </summary>
    public Dictionary<int, PlaceFood> foodHistory = new Dictionary<int, PlaceFood>();
    /// <summary>
    /// Placement parameters by day, then by cell key i * 100 + j, then a list per cell; cell (12,
    /// 5) has key 1205. Start and ShowObjs read only the current day's table.
    /// </summary>
    private Dictionary<int, Dictionary<int, List<PlaceParam>>> datas;
    //飞鸟固定轨迹表
    public Dictionary<float, Vector3[]> birdPoints;
    /// <summary>
    /// Live objects grouped by tag. CleanObjs removes the entries it cleaned, RemoveMoveData
    /// rebuilds an entry through NewMoveData, and InitFamilyState uses the first object of a list.
    /// </summary>
    private Dictionary<string, List<BaseWupi>> gameObjs;
    /// <summary>
    /// Objects already created, by day and by the same cell key as datas; ShowObjs reactivates
    /// these instead of rolling the cell's parameters again, and prunes destroyed ones.
    /// </summary>
    public Dictionary<int, Dictionary<int, List<BaseWupi>>> showObjs;
    /// <summary>
    /// Cells (day, i * 100 + j) whose rolls made nothing.
    /// </summary>
    private HashSet<(int, int)> emptyCells = new HashSet<(int, int)>();
    /// <summary>
    /// Moved or changed objects by tag; poss holds no position, the first recorded position, or
    /// that first one plus the latest from AddChangeObjPos.
    /// </summary>
    public Dictionary<string, PlaceChange> changeObjs;
    /// <summary>
    /// Tags of objects whose masterTag is the player's; AddMoveData puts them here instead of
    /// recording a position.
    /// </summary>
    public List<string> followObjs;
    /// <summary>
    /// Objects whose placeSave GoThreadSaveMyPlaceData writes; AfterSaveReBuildData empties the
    /// list after taking their positions.
    /// </summary>
    public List<BaseWupi> mySaveData;
    /// <summary>
    /// Points that IfAwayFromVe3 measures against.
    /// </summary>
    public List<Vector3> awayFromHereVe3;
    public List<Vector3> awayFromTrapVe3;
    /// <summary>
    /// Rectangles from the last LoadPlaceData; LoadMyPlaceData creates them again before reading a
    /// fresh set.
    /// </summary>
    private List<PlaceSave> myPlaceDatas;

    /// <summary>
    /// Current place state: dayNight and weather go to every created object, and AddData consumes
    /// the one-shot flags ifBig, ifMiddle, ifAttack and ifMudiao.
    /// </summary>
    public BasePlace placeData;
    /// <summary>
    /// Whole-number door1 position seen by Update; the (int) cast truncates toward zero, so 3.7
    /// gives 3 and -0.5 gives 0.
    /// </summary>
    private int x;
    private int z;
    /// <summary>
    /// Position of the last pass; a new pass starts only when x or z differs from these.
    /// </summary>
    private int lastX;
    private int lastZ;
    /// <summary>
    /// Half-width of the square window a pass covers: x = 10 with limitXLong = 5 covers cells 5
    /// through 15.
    /// </summary>
    private int limitXLong;
    private int limitZLong;
    /// <summary>
    /// Minimum seconds between passes. clearTime grows every frame and is reset only when a pass
    /// starts.
    /// </summary>
    private float clearTimeBetween;
    private bool init;
    private float clearTime;
    /// <summary>
    /// True while CleanObjs or a ShowObjs coroutine runs; Update starts no pass while it is set.
    /// </summary>
    private bool cleaning;
    public SqliteUtil sqlUtil;
    /// <summary>
    /// bigAnimalDay, middleAnimalDay and attackAnimalDay hold the day on which AddData spawned that
    /// creature; Start sets them to -1 until one is spawned.
    /// </summary>
    public int bigAnimalDay;
    public int middleAnimalDay;
    public int attackAnimalDay;
    /// <summary>
    /// Start sets -1, and each consumed ifMudiao flag adds one, so the first flag makes it 0.
    /// </summary>
    public int mudiaoAddGold;
    public int fishingToolCount;
    public int extraInt;
    public string extraStr;
    private Dictionary<RankingParam, int> rankingMap = new Dictionary<RankingParam, int>();
    /// <summary>
    /// Cleared by SyncSaveAllData when the place save returns true or the loop throws.
    /// </summary>
    public bool inSaveCleaning;
    /// <summary>
    /// Pending file writes, created at the end of Start. SyncSaveAllData takes the oldest and
    /// GoThreadSaveTask the newest, each only after SaveTimeDuration milliseconds have passed since
    /// the task's lastSaveTime.
    /// </summary>
    private List<TaskParam> needSavetasks;
    /// <summary>
    /// Only the first instance becomes the singleton. Destroy(this) removes just this component at
    /// the end of the frame, so the rest of Awake still runs on a duplicate.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this);
        }
        sqlUtil = new SqliteUtil(PlaceDBSql.sqlName);
        changeObjs = new Dictionary<string, PlaceChange>();
        mySaveData = new List<BaseWupi>();
        awayFromHereVe3 = new List<Vector3>();
        awayFromTrapVe3 = new List<Vector3>();
    }
    /// <summary>
    /// Seeds the 3 by 3 block of cells centred on (NormalResourceLimitX, NormalResourceLimitZ) with
    /// one small-plant roll each, as a first build. The single param object is reused: each
    /// iteration narrows it to one cell before AddData, which reads it without keeping it. The
    /// starting ±2 bounds therefore never reach AddData.
    /// </summary>
    private void Start()
    {
        // -1 means nothing has been consumed yet; AddData overwrites these.
        bigAnimalDay = -1;
        middleAnimalDay = -1;
        attackAnimalDay = -1;
        mudiaoAddGold = -1;
        fishingToolCount = 0;
        PlaceParam param = new PlaceParam();
        param.xMax = 2;
        param.xMin = -2;
        param.zMax = 2;
        param.zMin = -2;
        param.prefabKinds = new List<WupiType>
        {
            new WupiType { prefabType = PrefabType.Normal, percent = 40 },
            new WupiType { prefabType = PrefabType.Bubinglu, percent = 20 },
            new WupiType { prefabType = PrefabType.Shuiguoshu, percent = 5 },
            new WupiType { prefabType = PrefabType.Yaocao, percent = 5 }
        };
        param.level = WupiLevelType.SmallPlant;
        int dayCount = GameManager.instance.dayCount;
        // Today's table must exist before the indexer reads below.
        if (!datas.ContainsKey(dayCount))
        {
            datas.Add(dayCount, new Dictionary<int, List<PlaceParam>>());
        }
        // Outer loop on i and inner on j, so the first cell is (X - 1, Z - 1). Because
        // isFirstBuild is true, the first calls may consume placeData's flags. With ifBig = 1 and
        // ifMiddle = 1, and both creations succeeding, (X - 1, Z - 1) gets the big creature, (X -
        // 1, Z) the middle one, and later cells ordinary rolls.
        for (int i = MapUtil.NormalResourceLimitX - 1; i <= MapUtil.NormalResourceLimitX + 1; i++)
        {
            for (int j = MapUtil.NormalResourceLimitZ - 1; j <= MapUtil.NormalResourceLimitZ + 1; j++)
            {
                // The corner (X + 1, Z - 1) is skipped when today's table already holds parameters
                // for it.
                if (i == MapUtil.NormalResourceLimitX + 1 && j == MapUtil.NormalResourceLimitZ - 1)
                {
                    int xZ = (MapUtil.NormalResourceLimitX + 1) * 100 + (MapUtil.NormalResourceLimitZ - 1);
                    if (datas[dayCount].ContainsKey(xZ) && datas[dayCount][xZ].Count > 0)
                    {
                        continue;
                    }
                }
                param.xMax = i;
                param.xMin = i;
                param.zMax = j;
                param.zMin = j;
                AddData(param, true, i, j);
            }
        }
        for (int i = MapUtil.NormalResourceLimitX - 1; i <= MapUtil.NormalResourceLimitX + 1; i++)
        {
            for (int j = MapUtil.NormalResourceLimitZ - 1; j <= MapUtil.NormalResourceLimitZ + 1; j++)
            {
                // Logs, at error level, how many parameters today's table holds for each of the
                // nine cells. AddData does not write datas, so these are the counts present before
                // the seeding.
                Debug.LogError(i + " ////// " + j + " /////" + (datas[dayCount].ContainsKey(i * 100 + j) ? datas[dayCount][i * 100 + j].Count : 0));
            }
        }

        // needSavetasks is null until this runs, and both save routines index it.
        needSavetasks = new List<TaskParam>();
    }
    /// <summary>
    /// For a tag already tracked, status 0 keeps only the first recorded position and drops any
    /// latest one; any other status leaves no position. Both replace the stored type. A new tag
    /// records the current position of the pooled object found under it in PoolManager.nameTagToOb,
    /// whatever the status. Status 0 needs the existing entry to still hold a position, since it
    /// reads poss[0].
    /// </summary>
    public void AddChangeObj(string nameTag, int status, float type)
    {
        if (changeObjs.ContainsKey(nameTag))
        {
            if (status == 0)
            {
                changeObjs[nameTag] = new PlaceChange
                {
                    type = type,
                    tag = nameTag,
                    poss = new Vector3[] { changeObjs[nameTag].poss[0] }
                };
            }
            else
            {
                changeObjs[nameTag] = new PlaceChange
                {
                    type = type,
                    tag = nameTag,
                    poss = new Vector3[] { }
                };
            }
            return;
        }
        // A new PlaceChange, filled field by field before Add.
        PlaceChange param = new PlaceChange();
        param.tag = nameTag;
        param.type = type;
        param.poss = new Vector3[] { PoolManager.instance.nameTagToOb[nameTag].transform.position };
        changeObjs.Add(nameTag, param);
    }

    /// <summary>
    /// Ends tracking of an object and rebuilds its gameObjs entry at pos through NewMoveData. A
    /// player-followed tag is removed from followObjs and changeObjs. Any other tag is rebuilt and
    /// dropped from changeObjs only when it has both a change entry and a gameObjs entry; a change
    /// entry without a gameObjs entry is kept. A tag in neither collection changes nothing.
    /// </summary>
    public void RemoveMoveData(string nameTag, Vector3 pos)
    {
        if (followObjs.Contains(nameTag))
        {
            if (changeObjs.ContainsKey(nameTag))
            {
                changeObjs.Remove(nameTag);
            }
            followObjs.Remove(nameTag);
            if (instance.gameObjs.ContainsKey(nameTag))
            {
                instance.gameObjs[nameTag] = NewMoveData(instance.gameObjs[nameTag], pos);
            }
            return;
        }
        if (!instance.changeObjs.ContainsKey(nameTag))
        {
            return;
        }
        if (!instance.gameObjs.ContainsKey(nameTag))
        {
            return;
        }
        instance.gameObjs[nameTag] = NewMoveData(instance.gameObjs[nameTag], pos);
        instance.changeObjs.Remove(nameTag);
    }

    /// <summary>
    /// A tag that already has a change entry is ignored. A player-owned object goes to followObjs
    /// without a position; the check does not look at followObjs, so a second call adds the tag
    /// again. Any other object gets a new change entry holding its current position, through the
    /// new-tag path of AddChangeObj.
    /// </summary>
    public void AddMoveData(BaseWupi baseWupi)
    {
        if (changeObjs.ContainsKey(baseWupi.tag))
        {
            return;
        }
        if (baseWupi.masterTag == GameManager.instance.playerTag)
        {
            followObjs.Add(baseWupi.tag);
            return;
        }
        AddChangeObj(baseWupi.tag, 0, baseWupi.showMoveType);
    }

    /// <summary>
    /// Replaces the entry with the first recorded position plus pos, so repeated calls keep the
    /// start point and only the newest point. The tag must already be tracked with at least one
    /// position.
    /// </summary>
    private void AddChangeObjPos(string nameTag, float type, Vector3 pos)
    {
        PlaceChange oldParam = changeObjs[nameTag];
        changeObjs[nameTag] = new PlaceChange
        {
            type = type,
            tag = nameTag,
            poss = new Vector3[] { oldParam.poss[0], pos }
        };
    }
    /// <summary>
    /// Starts a clean-and-show pass only when none is running, more than clearTimeBetween seconds
    /// have passed, and door1 has entered a different whole-number cell. lastX and lastZ update
    /// even outside the game, so a move made then starts no pass. clearTime keeps growing while
    /// door1 stays put, so the first move after a long stay starts a pass at once.
    /// </summary>
    private void Update()
    {
        if (!cleaning && clearTime > clearTimeBetween)
        {
            x = (int)GameManager.instance.door1.transform.position.x;
            z = (int)GameManager.instance.door1.transform.position.z;
            if (x != lastX || z != lastZ)
            {
                lastX = x;
                lastZ = z;
                if (GameManager.instance.IsInGame())
                {
                    CleanObjs(x - limitXLong, x + limitXLong, z - limitZLong, z + limitZLong, false);
                    // StartCoroutine runs ShowObjs up to its first yield, which sets cleaning, so
                    // the next frame's check already sees the pass. ifShowAll true makes every
                    // cell of the window be visited.
                    StartCoroutine(ShowObjs(x - limitXLong, x + limitXLong, z - limitZLong, z + limitZLong, true, false));
                    clearTime = 0;
                }
            }
        }
        clearTime = clearTime + Time.deltaTime;
    }
    /// <summary>
    /// Recreates the player's placed objects. Rectangles from the previous load, if any, are
    /// created again in reverse order, and their results are not used. Then a fresh list is read
    /// from LocalPlaceDataManager and each rectangle is filled cell by cell. Bounds are inclusive:
    /// xMin 2, xMax 4, zMin 0, zMax 1 gives 3 × 2 = 6 objects at height 0, and a rectangle with
    /// xMin above xMax creates none.
    /// </summary>
    private void LoadMyPlaceData()
    {
        PlaceParam param = new PlaceParam();
        if (myPlaceDatas != null && myPlaceDatas.Count > 0)
        {
            for (int i = myPlaceDatas.Count - 1; i >= 0; --i)
            {
                param.xMax = myPlaceDatas[i].xMax;
                param.xMin = myPlaceDatas[i].xMin;
                param.zMax = myPlaceDatas[i].zMax;
                param.zMin = myPlaceDatas[i].zMin;
                WupiType kind;
                kind.prefabType = (PrefabType)myPlaceDatas[i].prefabType;
                kind.percent = 100;
                param.prefabKinds = new List<WupiType>
                {
                    kind
                };
                param.level = (WupiLevelType)myPlaceDatas[i].level;
                for (int j = param.xMin; j <= param.xMax; j++)
                {
                    for (int k = param.zMin; k <= param.zMax; k++)
                    {
                        CreateManager.instance.CreatePlaceWupi(new Vector3(j, 0f, k), WupiType.ToPrefabType(param.prefabKinds), param.level, WupiFaceType.Normal, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
                    }
                }
            }
        }
        myPlaceDatas = LocalPlaceDataManager.instance.LoadPlaceData();
        if (myPlaceDatas != null && myPlaceDatas.Count > 0)
        {
            for (int i = 0; i < myPlaceDatas.Count; i++)
            {
                param.xMax = myPlaceDatas[i].xMax;
                param.xMin = myPlaceDatas[i].xMin;
                param.zMax = myPlaceDatas[i].zMax;
                param.zMin = myPlaceDatas[i].zMin;
                WupiType kind;
                kind.prefabType = (PrefabType)myPlaceDatas[i].prefabType;
                kind.percent = 100;
                param.prefabKinds = new List<WupiType>
                {
                    kind
                };
                param.level = (WupiLevelType)myPlaceDatas[i].level;
                // ifOnly marks objects from a one-cell rectangle; every cell of a larger rectangle
                // gets false.
                bool ifOnlyOne = param.xMax == param.xMin && param.zMax == param.zMin;
                for (int j = param.xMin; j <= param.xMax; j++)
                {
                    for (int k = param.zMin; k <= param.zMax; k++)
                    {
                        GameObject go = CreateManager.instance.CreatePlaceWupi(new Vector3(j, 0f, k), WupiType.ToPrefabType(param.prefabKinds), param.level, WupiFaceType.Normal, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
                        // A null result skips the cell. In the GuDao scene the object is also
                        // initialised with Init(false).
                        if (go != null) {
                            BaseWupi baseWupi = go.GetComponent<BaseWupi>();
                            baseWupi.ifOnly = ifOnlyOne;
                            if (GameManager.instance.sceneName == SceneType.GuDao)
                            {
                                baseWupi.Init(false);
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Waits a frame, then splits familyData on '|' and handles every piece except the first and
    /// last, each a gameObjs tag: "|a|b|" gives "", a, b, "" and handles a and b. The first object
    /// under a tag is activated when it has a change entry, and CheckFamilyState gets true unless
    /// the player follows it. A piece that is not a gameObjs key, or whose list is empty, throws
    /// and ends the coroutine.
    /// </summary>
    private IEnumerator InitFamilyState(string familyData)
    {
        yield return null;
        string[] allData = familyData.Split(new char[]
        { '|' });
        BaseWupi comp;
        for (int i = 1; i < allData.Length - 1; i++)
        {
            comp = gameObjs[allData[i]][0];
            if (changeObjs.ContainsKey(comp.tag))
            {
                comp.gameObject.SetActive(true);
            }
            comp.CheckFamilyState(!followObjs.Contains(comp.tag));
        }
    }

    /// <summary>
    /// Stores each saved object's truncated position as its lastX and lastZ, then empties
    /// mySaveData, so the next place save covers only objects added afterwards.
    /// </summary>
    private void AfterSaveReBuildData()
    {
        for (int i = 0; i < mySaveData.Count; i++)
        {
            BaseWupi baseWupi = mySaveData[i];
            baseWupi.lastX = (int)baseWupi.transform.position.x;
            baseWupi.lastZ = (int)baseWupi.transform.position.z;
        }
        mySaveData.Clear();
    }

    /// <summary>
    /// Loads GameScene one frame after the coroutine starts.
    /// </summary>
    private IEnumerator LoadGameScene(Vector3 pos)
    {
        yield return null;
        SceneManager.LoadScene("GameScene");
    }

    /// <summary>
    /// Retires objects that have clean set and cleaned unset when they lie outside the inclusive
    /// rectangle, are more than CleanLimitDis from their gameDisPos, or ifCleanAll is true.
    /// AddData's creatures have clean false and cleaned true, so they stay. Entries are removed
    /// from gameObjs after the walk, and only those whose CleanSelf did not throw. Destroyed
    /// entries, which compare equal to null, are skipped but left in their lists.
    /// </summary>
    private void CleanObjs(int minX, int maxX, int minZ, int maxZ, bool ifCleanAll)
    {
        cleaning = true;
        List<BaseWupi> tempWupi = new List<BaseWupi>();
        foreach (KeyValuePair<string, List<BaseWupi>> keyValuePair in gameObjs)
        {
            if (keyValuePair.Value.Count != 0)
            {
                for (int i = keyValuePair.Value.Count - 1; i >= 0; i--)
                {
                    if (!(keyValuePair.Value[i] == null))
                    {
                        Vector3 position = keyValuePair.Value[i].transform.position;
                        float dis = Vector3.Distance(keyValuePair.Value[i].gameDisPos, position);
                        if (keyValuePair.Value[i].clean && !keyValuePair.Value[i].cleaned)
                        {
                            // Float positions are compared with whole-number bounds: with maxX 15,
                            // x = 15.4 is outside and x = 15.0 is inside.
                            if (position.x < minX || position.x > maxX || position.z < minZ || position.z > maxZ || Mathf.Abs(dis) > MapUtil.CleanLimitDis || ifCleanAll)
                            {
                                try
                                {
                                    keyValuePair.Value[i].CleanSelf();
                                    tempWupi.Add(keyValuePair.Value[i]);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
        }
        for (int j = 0; j < tempWupi.Count; j++)
        {
            BaseWupi bs = tempWupi[j];
            try
            {
                // Removal uses the object's own tag as the key. A tag that is not a key throws,
                // the exception is ignored, and nothing is removed.
                gameObjs[bs.tag].Remove(bs);
            }
            catch (Exception)
            {
            }
        }
        tempWupi.Clear();
        cleaning = false;
    }
    /// <summary>
    /// Walks every cell of the inclusive window. A cell with shown objects gets them back:
    /// destroyed ones are pruned, unshown ones are deactivated and reactivated so Unity reruns
    /// OnDisable and OnEnable, and shown ones are marked repaired. Otherwise the cell's parameters
    /// for today are rolled through AddData. With ifShowAll false, only cells within ShowLimitDis
    /// of door1 are checked for shown objects, and rolls yield every five. With it true, a cell
    /// costs a frame unless it is rolled, so an 11 × 11 window can take up to 121 frames.
    /// </summary>
    private IEnumerator ShowObjs(int minX, int maxX, int minZ, int maxZ, bool ifShowAll, bool isFirstBuild)
    {
        // A pass keeps Update from starting the next one, so an older pass never shows again what
        // a newer one cleaned.
        cleaning = true;
        // On a first build the player's saved objects are created one frame in, and rolling waits
        // one more frame.
        if (isFirstBuild)
        {
            yield return null;
            LoadMyPlaceData();
            yield return null;
        }
        else
        {
            yield return null;
        }
        // Both datas and showObjs must already hold today's table, since both are read with the
        // indexer.
        int dayCount = GameManager.instance.dayCount;
        int forNumber = 0;
        for (int i = minX; i <= maxX; i++)
        {
            for (int j = minZ; j <= maxZ; j++)
            {
                if (!ifShowAll && Mathf.Abs(i - GameManager.instance.door1.transform.position.x) <= MapUtil.ShowLimitDis && Mathf.Abs(j - GameManager.instance.door1.transform.position.z) <= MapUtil.ShowLimitDis)
                {
                    int xZ = i * 100 + j;
                    if (showObjs[dayCount].ContainsKey(xZ) && showObjs[dayCount][xZ].Count != 0)
                    {
                        // The reverse index lets RemoveAt drop destroyed entries without skipping
                        // the next one.
                        for (int n = showObjs[dayCount][xZ].Count - 1; n >=0; --n) {
                            BaseWupi baseWupi = showObjs[dayCount][xZ][n];
                            if (baseWupi == null) {
                                showObjs[dayCount][xZ].RemoveAt(n);
                            } else {
                                if (!baseWupi.showed) {
                                    baseWupi.gameObject.SetActive(false);
                                    baseWupi.gameObject.SetActive(true);
                                }
                                else
                                {
                                    baseWupi.repaired = true;
                                }
                            }
                        }
                        // Reshown objects also count toward forNumber, which triggers yields only
                        // in the rolling loop when ifShowAll is false.
                        forNumber = forNumber + showObjs[dayCount][xZ].Count;
                        // One frame per reshown cell; continue keeps the cell from being rolled.
                        yield return null;
                        continue;
                    }
                }
                else if (ifShowAll)
                {
                    int xZ = i * 100 + j;
                    if (showObjs[dayCount].ContainsKey(xZ) && showObjs[dayCount][xZ].Count != 0)
                    {
                        for (int n = showObjs[dayCount][xZ].Count - 1; n >= 0; --n)
                        {
                            BaseWupi baseWupi = showObjs[dayCount][xZ][n];
                            if (baseWupi == null)
                            {
                                showObjs[dayCount][xZ].RemoveAt(n);
                            }
                            else
                            {
                                if (!baseWupi.showed)
                                {
                                    baseWupi.gameObject.SetActive(false);
                                    baseWupi.gameObject.SetActive(true);
                                }
                                else
                                {
                                    baseWupi.repaired = true;
                                }
                            }
                        }
                        forNumber = forNumber + showObjs[dayCount][xZ].Count;
                        yield return null;
                        continue;
                    }
                }
                int xZ0 = i * 100 + j;
                // Cells without parameters today, or already found to make nothing today, cost a
                // frame and are skipped.
                if (!datas[dayCount].ContainsKey(xZ0) || emptyCells.Contains((dayCount, xZ0)))
                {
                    yield return null;
                    continue;
                }
                // The copy fixes this pass's parameters, so changes other code makes to the list
                // during the yields do not shift the walk.
                List<PlaceParam> datasCopy = new List<PlaceParam>(datas[dayCount][xZ0]);
                if (!ifShowAll)
                {
                    yield return null;
                }
                for (int k = datasCopy.Count - 1; k >= 0; k--)
                {
                    PlaceParam param = datasCopy[k];
                    // A parameter covering only this cell goes to StackPrefabTrigger before it is
                    // rolled.
                    if (param.xMax == i && param.xMin == i && param.zMax == j && param.zMin == j)
                    {
                        StackPrefabTrigger.instance.CheckModifyByParam(param);
                    }
                    AddData(param, isFirstBuild, i, j);
                    forNumber++;
                    // The count carries over from earlier cells: with 3 carried over, the second
                    // roll here reaches 5 and yields.
                    if (!ifShowAll && forNumber >= 5)
                    {
                        yield return null;
                        forNumber = 0;
                    }
                }
                // A cell whose rolls made nothing keeps that, so a later pass does not roll it again.
                if (!showObjs[dayCount].ContainsKey(xZ0))
                {
                    emptyCells.Add((dayCount, xZ0));
                }
            }
        }
        // The flag clears before InitFamilyState starts, so Update may begin a new pass while
        // family states are applied a frame later.
        cleaning = false;
        StartCoroutine(InitFamilyState(PlaceManager.instance.placeData.familyData));
        yield break;
    }

    /// <summary>
    /// Creates the object for one parameter at cell (i, j), for dayNight 0 or 1 only; other values
    /// create nothing. On a first build, each call consumes at most one pending placeData flag, in
    /// the order ifBig, ifMiddle, ifAttack, ifMudiao. The flag is cleared and the day noted before
    /// creation. A creature that is made replaces the cell's object, takes the parameter's
    /// mergeData4 and masterTag, and is flagged so CleanObjs keeps it. If creation returns null,
    /// the flag stays cleared and the ordinary object is made instead.
    /// </summary>
    private void AddData(PlaceParam param, bool isFirstBuild, int i, int j)
    {
        // By day the creatures are CigaBig, CigaMiddle and Dilong.
        if (PlaceManager.instance.placeData.dayNight == 0)
        {
            if (isFirstBuild)
            {
                if (PlaceManager.instance.placeData.ifBig == 1)
                {
                    PlaceManager.instance.placeData.ifBig = 0;
                    PlaceManager.instance.bigAnimalDay = GameManager.instance.dayCount;
                    GameObject creatureObj = CreateManager.instance.CreatePlaceWupi(new Vector3((float)i, 1f, (float)j), PrefabType.CigaBig, WupiLevelType.SmallLife, WupiFaceType.Normal, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
                    if (creatureObj != null)
                    {
                        BaseWupi creature = creatureObj.GetComponent<BaseWupi>();
                        creature.mergeData = param.mergeData4;
                        creature.showMoveType = 0f;
                        creature.masterTag = param.masterTag;
                        creature.clean = false;
                        creature.cleaned = true;
                        return;
                    }
                }
                else if (PlaceManager.instance.placeData.ifMiddle == 1)
                {
                    PlaceManager.instance.placeData.ifMiddle = 0;
                    PlaceManager.instance.middleAnimalDay = GameManager.instance.dayCount;
                    GameObject creatureObj = CreateManager.instance.CreatePlaceWupi(new Vector3((float)i, 1f, (float)j), PrefabType.CigaMiddle, WupiLevelType.MiddleLife, WupiFaceType.Normal, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
                    if (creatureObj != null)
                    {
                        BaseWupi creature = creatureObj.GetComponent<BaseWupi>();
                        creature.mergeData = param.mergeData4;
                        creature.showMoveType = 0f;
                        creature.masterTag = param.masterTag;
                        creature.clean = false;
                        creature.cleaned = true;
                        return;
                    }
                }
                else if (PlaceManager.instance.placeData.ifAttack == 1)
                {
                    PlaceManager.instance.placeData.ifAttack = 0;
                    PlaceManager.instance.attackAnimalDay = GameManager.instance.dayCount;
                    GameObject creatureObj = CreateManager.instance.CreatePlaceWupi(new Vector3((float)i, 1f, (float)j), PrefabType.Dilong, WupiLevelType.Dilong, WupiFaceType.Normal, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
                    if (creatureObj != null)
                    {
                        BaseWupi creature = creatureObj.GetComponent<BaseWupi>();
                        creature.mergeData = param.mergeData4;
                        creature.showMoveType = 0f;
                        creature.masterTag = param.masterTag;
                        creature.clean = false;
                        creature.cleaned = true;
                        return;
                    }
                }
                else if (PlaceManager.instance.placeData.ifMudiao == 1)
                {
                    PlaceManager.instance.placeData.ifMudiao = 0;
                    PlaceManager.instance.mudiaoAddGold++;
                    if (PlaceManager.instance.placeData.weather == 6)
                    {
                        return;
                    }
                }
            }
            // Ordinary objects sit at height 0 and creatures at 1; the kind comes from the
            // parameter's prefabKinds through WupiType.ToPrefabType.
            CreateManager.instance.CreatePlaceWupi(new Vector3((float)i, 0f, (float)j), WupiType.ToPrefabType(param.prefabKinds), param.level, (WupiFaceType)param.showFace, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
        }
        else if (PlaceManager.instance.placeData.dayNight == 1)
        {
            if (isFirstBuild)
            {
                if (PlaceManager.instance.placeData.ifBig == 1)
                {
                    PlaceManager.instance.placeData.ifBig = 0;
                    PlaceManager.instance.bigAnimalDay = GameManager.instance.dayCount;
                    GameObject creatureObj = CreateManager.instance.CreatePlaceWupi(new Vector3((float)i, 1f, (float)j), PrefabType.SnakeBig, WupiLevelType.MiddleLife, WupiFaceType.Normal, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
                    if (creatureObj != null)
                    {
                        BaseWupi creature = creatureObj.GetComponent<BaseWupi>();
                        creature.mergeData = param.mergeData4;
                        creature.showMoveType = 0f;
                        creature.masterTag = param.masterTag;
                        creature.clean = false;
                        creature.cleaned = true;
                        return;
                    }
                }
                else if (PlaceManager.instance.placeData.ifMiddle == 1)
                {
                    PlaceManager.instance.placeData.ifMiddle = 0;
                    PlaceManager.instance.middleAnimalDay = GameManager.instance.dayCount;
                    GameObject creatureObj = CreateManager.instance.CreatePlaceWupi(new Vector3((float)i, 1f, (float)j), PrefabType.SnakeMiddle, WupiLevelType.MiddleLife, WupiFaceType.Normal, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
                    if (creatureObj != null)
                    {
                        BaseWupi creature = creatureObj.GetComponent<BaseWupi>();
                        creature.mergeData = param.mergeData4;
                        creature.showMoveType = 0f;
                        creature.masterTag = param.masterTag;
                        creature.clean = false;
                        creature.cleaned = true;
                        return;
                    }
                }
                else if (PlaceManager.instance.placeData.ifAttack == 1)
                {
                    PlaceManager.instance.placeData.ifAttack = 0;
                    PlaceManager.instance.attackAnimalDay = GameManager.instance.dayCount;
                    GameObject creatureObj = CreateManager.instance.CreatePlaceWupi(new Vector3((float)i, 1f, (float)j), PrefabType.SnakeMiddle, WupiLevelType.SmallLife, WupiFaceType.Normal, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
                    if (creatureObj != null)
                    {
                        BaseWupi creature = creatureObj.GetComponent<BaseWupi>();
                        creature.mergeData = param.mergeData4;
                        creature.showMoveType = 0f;
                        creature.masterTag = param.masterTag;
                        creature.clean = false;
                        creature.cleaned = true;
                        return;
                    }
                }
                else if (PlaceManager.instance.placeData.ifMudiao == 1)
                {
                    PlaceManager.instance.placeData.ifMudiao = 0;
                    PlaceManager.instance.mudiaoAddGold++;
                    if (PlaceManager.instance.placeData.weather == 6)
                    {
                        return;
                    }
                }
            }
            CreateManager.instance.CreatePlaceWupi(new Vector3((float)i, 0f, (float)j), WupiType.ToPrefabType(param.prefabKinds), param.level, (WupiFaceType)param.showFace, null, null, PlaceManager.instance.placeData.dayNight, PlaceManager.instance.placeData.weather, 0);
        }
    }
    /// <summary>
    /// For every day up to today that has cells, passes each parameter marked ifStackPrefab to
    /// StackPrefabTrigger; later days are skipped.
    /// </summary>
    public void SaveChangeDataObj()
    {
        foreach (KeyValuePair<int, Dictionary<int, List<PlaceParam>>> keyValuePair in datas)
        {
            if (keyValuePair.Value.Count != 0 && keyValuePair.Key <= GameManager.instance.dayCount)
            {
                List<int> cellKeys = new List<int>(keyValuePair.Value.Keys);
                for (int i = 0; i < cellKeys.Count; i++)
                {
                    foreach (PlaceParam placeParam in keyValuePair.Value[cellKeys[i]])
                    {
                        if (placeParam.ifStackPrefab)
                        {
                            StackPrefabTrigger.instance.CheckModifyByParam(placeParam);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Blocking loop that runs while the singleton exists, sleeping one second per round. The first
    /// round saves the place data. If that returns true, or GoThreadSaveMyPlaceData caught an
    /// exception, inSaveCleaning is cleared and the loop ends without touching tasks. Otherwise
    /// each round writes at most the oldest task, and only once SaveTimeDuration milliseconds have
    /// passed since its lastSaveTime, so a young task at the front holds up the rest. Any exception
    /// empties the queue and clears inSaveCleaning.
    /// </summary>
    private void SyncSaveAllData()
    {
        try
        {
            Thread.Sleep(1);
            bool placeDataPending = true;
            while (PlaceManager.instance != null)
            {
                if (placeDataPending)
                {
                    if (GoThreadSaveMyPlaceData())
                    {
                        inSaveCleaning = false;
                        break;
                    }
                    placeDataPending = false;
                }
                if (needSavetasks.Count != 0)
                {
                    TaskParam taskParam = needSavetasks[0];
                    if ((DateTime.Now - taskParam.lastSaveTime).TotalMilliseconds >= MapUtil.SaveTimeDuration)
                    {
                        taskParam.lastSaveTime = DateTime.Now;
                        byte[] bytes = Encoding.UTF8.GetBytes(JsonFxUtil.ToJsonFx(taskParam.taskParam));
                        string taskDir = Application.persistentDataPath + "/RootTwo/" + GameManager.instance.uid + "/" + taskParam.parentDir + "/";
                        // The current file is read before it is overwritten; a missing file throws
                        // FileNotFoundException and ends the loop through the catch.
                        string[] oldLines = File.ReadAllLines(taskDir + taskParam.fileName + ".txt");
                        File.WriteAllBytes(string.Concat(new string[]
                        {
                        taskDir,
                        taskParam.fileName,
                        ".txt"
                        }), bytes);
                        if (oldLines != null && oldLines.Length != 0)
                        {
                            // The history slot is the old file's last line plus one, modulo 10, so
                            // "7" gives 8 and "9" gives 0; a line that does not parse leaves 10.
                            // The copy goes to History/fileName_slot.txt, and nothing is copied
                            // when the old file had no lines.
                            int slot = 10;
                            try
                            {
                                slot = int.Parse(oldLines[oldLines.Length - 1]) + 1;
                                slot = slot % 10;
                            }
                            catch (Exception)
                            {
                            }
                            string historyDir = taskDir + "History/";
                            if (!Directory.Exists(historyDir))
                            {
                                Directory.CreateDirectory(historyDir);
                            }
                            string historyName = taskParam.fileName + "_" + slot;
                            File.WriteAllText(historyDir + historyName + ".txt", JsonFxUtil.ToJsonFx(taskParam.taskParam));
                        }
                        // A task leaves the queue only after its writes succeed.
                        needSavetasks.RemoveAt(0);
                    }
                }
                Thread.Sleep(1000);
            }
        }
        catch (Exception)
        {
            needSavetasks.Clear();
            inSaveCleaning = false;
        }
    }

    /// <summary>
    /// Refreshes each non-null object in mySaveData, collects its placeSave and hands the list,
    /// possibly empty, to LocalPlaceDataManager. Returns that call's result, or true if anything
    /// throws, and SyncSaveAllData treats true as done.
    /// </summary>
    private bool GoThreadSaveMyPlaceData()
    {
        try
        {
            List<PlaceSave> saves = new List<PlaceSave>();
            for (int i = 0; i < mySaveData.Count; i++)
            {
                if (mySaveData[i] != null)
                {
                    mySaveData[i].RefreshDataToMapDic();
                    saves.Add(mySaveData[i].placeSave);
                }
            }
            bool result = LocalPlaceDataManager.instance.SavePlaceData(saves);
            Thread.Sleep(10);
            return result;
        }
        catch (Exception)
        {
        }
        return true;
    }

    /// <summary>
    /// Works like one pass of SyncSaveAllData, but takes the newest task, the last one in the saves,
    /// instead of the oldest.
    /// </summary>
    private void GoThreadSaveTask()
    {
        try
        {
            // With an empty queue, lastIndex is -1 and the indexer throws; the catch then clears
            // the queue. Unlike SyncSaveAllData, a failure here leaves inSaveCleaning unchanged.
            int lastIndex = needSavetasks.Count - 1;
            TaskParam taskParam = needSavetasks[lastIndex];
            if ((DateTime.Now - taskParam.lastSaveTime).TotalMilliseconds >= MapUtil.SaveTimeDuration)
            {
                taskParam.lastSaveTime = DateTime.Now;
                byte[] bytes = Encoding.UTF8.GetBytes(JsonFxUtil.ToJsonFx(taskParam.taskParam));
                string taskDir = Application.persistentDataPath + "/RootTwo/" + GameManager.instance.uid + "/" + taskParam.parentDir + "/";
                string[] oldLines = File.ReadAllLines(taskDir + taskParam.fileName + ".txt");
                File.WriteAllBytes(string.Concat(new string[]
                {
                taskDir,
                taskParam.fileName,
                ".txt"
                }), bytes);
                if (oldLines != null && oldLines.Length != 0)
                {
                    int slot = 10;
                    try
                    {
                        slot = int.Parse(oldLines[oldLines.Length - 1]) + 1;
                        slot = slot % 10;
                    }
                    catch (Exception)
                    {
                    }
                    string historyDir = taskDir + "History/";
                    if (!Directory.Exists(historyDir))
                    {
                        Directory.CreateDirectory(historyDir);
                    }
                    string historyName = taskParam.fileName + "_" + slot;
                    File.WriteAllText(historyDir + historyName + ".txt", JsonFxUtil.ToJsonFx(taskParam.taskParam));
                }
                needSavetasks.RemoveAt(lastIndex);
            }
        }
        catch (Exception)
        {
            needSavetasks.Clear();
        }
    }

    /// <summary>
    /// Returns at once. The save runs in DelaySaveMyPersonalData as a coroutine of this component,
    /// and Unity stops it if the GameObject is deactivated or destroyed.
    /// </summary>
    public void SaveMyPersonalData()
    {
        StartCoroutine(DelaySaveMyPersonalData());
    }
    /// <summary>
    /// Within RemoveTime days of the starting day, on either side, marks the day change and
    /// dispatches RefreshRankint with the days elapsed; start 3, today 5 and RemoveTime 7 give 2. A
    /// failing FlushAllHistory is swallowed, so BreakOtherBaseItemOneDay still runs.
    /// </summary>
    public void FlushDataOneDayStart()
    {
        if (Math.Abs(GameManager.instance.dayCount - GameManager.instance.dayCountStartGame) <= PlaceDBOperator.RemoveTime)
        {
            PlaceDBOperator.toDayChangeState = true;
            EventManager.instance.DispatchEvent(GameEvent.RefreshRankint, GameManager.instance.dayCount - GameManager.instance.dayCountStartGame, "");
        }

        try {
            FlushAllHistory();
        }
        catch (Exception) {
        }

        CreateManager.instance.BreakOtherBaseItemOneDay();
    }

    /// <summary>
    /// True when pos is farther than AwayFromHereVe3Dis from every recorded point, so an empty list
    /// gives true; a point at exactly that distance counts as near.
    /// </summary>
    public bool IfAwayFromVe3(Vector3 pos)
    {
        for (int i = 0; i < awayFromHereVe3.Count; i++)
        {
            if (Vector3.Distance(awayFromHereVe3[i], pos) <= MapUtil.AwayFromHereVe3Dis)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Records one food event. When CheckIfAddHistory passes, the entry is created zeroed if
    /// needed, and the day's first event sets enterToday and isUnlock. Upgrade types then count
    /// upgradeToday and may count a ranking; other types add contribution and ranking counts.
    /// Otherwise, within RemoveTime days after the starting day, the event also goes to
    /// FisheryManager and is counted here as contribution or as a death.
    /// SaveNewPlaceTypeHistoryData is dispatched even outside that range.
    /// </summary>
    public void AddFoodHistory(int foodType, float foodValue)
    {
        if (CheckIfAddHistory())
        {
            if (foodHistory == null) {
                foodHistory = new Dictionary<int, PlaceFood>();
            }
            if (!foodHistory.ContainsKey(foodType))
            {
                foodHistory.Add(foodType, new PlaceFood
                {
                    enterToday = 0,
                    dieToday = 0,
                    upgradeToday = 0,
                    contributeToday = 0,
                    contribute = 0,
                    isUnlock = 0
                });
            }
            if (foodHistory[foodType].enterToday == 0)
            {
                foodHistory[foodType].enterToday = 1;
                foodHistory[foodType].isUnlock = 1;
            }
            // Types passing isUpgradTwo only count the upgrade; isUpgrad types may also count a
            // ranking.
            if (WupiType.isUpgradTwo(foodType))
            {
                foodHistory[foodType].upgradeToday++;
                return;
            }
            if (WupiType.isUpgrad(foodType))
            {
                foodHistory[foodType].upgradeToday++;
                // Type 10005 valued above 0 and up to 5000 counts Wanggui; otherwise an upgrade
                // valued 100000 to 102500 counts Tongtianhu. Weather 3 picks the warm counter, 2
                // the cold one, and other weathers count nothing.
                if (foodType == 10005 && foodValue > 0f && foodValue <= 5000f)
                {
                    if (PlaceManager.instance.placeData.weather == 3)
                    {
                        AddRankingParam(RankingParam.WangguiWarm, 1);
                    }
                    else if (PlaceManager.instance.placeData.weather == 2)
                    {
                        AddRankingParam(RankingParam.WangguiCold, 1);
                    }
                }
                else if (foodValue >= 100000f && foodValue <= 102500f)
                {
                    if (PlaceManager.instance.placeData.weather == 3)
                    {
                        AddRankingParam(RankingParam.TongtianhuWarm, 1);
                    }
                    else if (PlaceManager.instance.placeData.weather == 2)
                    {
                        AddRankingParam(RankingParam.TongtianhuCold, 1);
                    }
                }
            }
            else
            {
                if (foodValue > 0f)
                {
                    // Values are truncated to int, so 12.9 adds 12. contributeDay keeps the first
                    // day with a positive value, and 0 means none yet.
                    foodHistory[foodType].contributeToday += (int)foodValue;
                    foodHistory[foodType].contribute += (int)foodValue;
                    if (foodHistory[foodType].contributeDay == 0)
                    {
                        foodHistory[foodType].contributeDay = GameManager.instance.dayCount;
                    }
                }
                // These checks are independent: a type from 3000 to 3999 that ifItem rejects adds
                // to MyAnimalCount, AllAnimalCount and NowStoreAnimal.
                if (!WupiType.ifItem(foodType))
                {
                    AddRankingParam(RankingParam.MyAnimalCount, 1);
                    AddRankingParam(RankingParam.AllAnimalCount, 1);
                }
                if (foodType >= 1000 && foodType < 3000)
                {
                    AddRankingParam(RankingParam.NowStoreSet, 1);
                    AddRankingParam(RankingParam.AllGetItemCount, 1);
                }
                if (foodType >= 3000 && foodType < 4000)
                {
                    AddRankingParam(RankingParam.NowStoreAnimal, 1);
                }
            }
        }
        else
        {
            // The day difference here is signed, unlike in FlushDataOneDayStart.
            if (GameManager.instance.dayCount - GameManager.instance.dayCountStartGame <= PlaceDBOperator.RemoveTime)
            {
                FisheryManager.instance.AddFoodHistory(foodType, foodValue);
            }
            if (GameManager.instance.dayCount - GameManager.instance.dayCountStartGame <= PlaceDBOperator.RemoveTime)
            {
                if (!foodHistory.ContainsKey(foodType))
                {
                    foodHistory.Add(foodType, new PlaceFood
                    {
                        enterToday = 0,
                        dieToday = 0,
                        upgradeToday = 0,
                        contributeToday = 0,
                        contribute = 0,
                        isUnlock = 0
                    });
                }
                if (foodHistory[foodType].enterToday == 0)
                {
                    foodHistory[foodType].enterToday = 1;
                    foodHistory[foodType].isUnlock = 1;
                }
                // A positive value is contribution; zero or less counts a death, and this branch
                // never sets contributeDay.
                if (foodValue > 0f)
                {
                    foodHistory[foodType].contributeToday += (int)foodValue;
                    foodHistory[foodType].contribute += (int)foodValue;
                }
                else
                {
                    foodHistory[foodType].dieToday++;
                }
            }
            EventManager.instance.DispatchEvent(GameEvent.SaveNewPlaceTypeHistoryData, foodType, "", "");
        }
    }
}
