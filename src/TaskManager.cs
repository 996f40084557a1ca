/*
 * Runs the on-screen task UI: short timed tasks made at random in Start, big tasks from
 * TaskControlManager placed into the fixed bigItems slots, and a small pop-up board that hides
 * itself after a delay. InitTasks restores big-task progress from mainSave.bigTask and fills free
 * slots through ProduceNewTask. The NEW_TASK_GET event sends progress counts to RecountTaskNum.
 * Each frame, Update refreshes small tasks while isOpen, runs the pop-up countdown, and ticks
 * big-task timers while the big board is visible. Each Check method sends a fixed type id, a thing
 * id and a count to taskSafe.
 */
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using Fan;

/// <summary>
/// 屏幕提示。
///
/// </summary>
public partial class TaskManager : MonoBehaviour {
    public static TaskManager instance;
    //碎片时间任务
    public TaskSmallItem[] smallItems;

    //碎片时间任务-外部按钮
    public GameObject smallTimeRect;


    //所有的任务
    private List<TaskParam> tasks;

    /// <summary>
    /// The big-task board. While it is active, Update counts down the timer of every unfinished big
    /// task.
    /// </summary>
    public GameObject bigBorad;

    public GameObject mengbanBoard;

    /// <summary>
    /// Fixed big-task slots. A null bigParam marks a free slot, which ProduceNewTask may fill and
    /// ChangeNewTask creates.
    /// </summary>
    public TaskBigItem[] bigItems;

    public GameObject bigTimeRect;

    /// <summary>
    /// Keyed by the number of current big tasks, 1 to 3; with none the back is sized for 1.
    /// </summary>
    Dictionary<int, float> bigBordHeight = new Dictionary<int, float>() {
        { 1, 400.65f},
        { 2, 894.648f},
        { 3, 1297.15f}
    };
    /// <summary>
    /// ShowTaskBig scales and moves this back panel to the height looked up in bigBordHeight.
    /// </summary>
    public RectTransform bigBackRect;



    /// <summary>
    /// Lets ShowTimes run its pass only once for the life of this component.
    /// </summary>
    private bool timeStart = false;

    private int timeTaskLimit = 10;
    private int timeTaskCount = 10;

    private float timeBetween = 20;//20秒一个

    public Text[] timeTexts;

    /// <summary>
    /// Only ShowSmallTaskBoard sets this, and HideTaskAutoOpenTaskBoard clears it. The pop-up from
    /// ShowTaskDoing leaves it unchanged, so the per-frame small-task refresh runs only after the
    /// icon is used.
    /// </summary>
    public bool isOpen = false;

    private float taskShowTimeMax = 10;
    /// <summary>
    /// Counts down in Update, and the board hides when it reaches 0. It is reset to taskShowTimeMax
    /// (10 s) when a change comes in while the board is already showing.
    /// </summary>
    private float taskShowTime = 0;

    public GameObject taskSmallBoard;

    public GameObject taskIconObj;

    /// <summary>
    /// The two icons swap: the closed icon shows while the board is hidden, and the open icon while
    /// it is shown.
    /// </summary>
    public GameObject taskOpenIconObj;

    //展示小的任务面板
    public void ShowSmallTaskBoard() {
        //播放音效
        SoundManager.instance.PlaySound(SoundManager.instance.click5);
        //啥都可以
        TaskManager.instance.HideTaskAutoOpenTaskBoard();

        // HideTaskAutoOpenTaskBoard ran first, so a board already opened by the pop-up is reset
        // and isOpen is cleared before it is set to true again below.
        taskSmallBoard.SetActive(true);
        taskIconObj.SetActive(false);
        taskOpenIconObj.SetActive(true);

        taskSmallBoard.transform.position = taskIconObj.transform.position;



        //展开任务面板的时候，进行小时间任务刷新
        isOpen = true;
    }

    //用提示，当任务有变化的时候
    public void ShowTaskDoing() {
        // If the board is hidden, it is shown at the icon, and a one-second DOMove to that same
        // spot works as a hold. When it completes, a sequence waits 1.2 s and hides the board,
        // about 2.2 s in total. If the board is already shown, the 10 s countdown restarts
        // instead.
        if (!taskSmallBoard.activeInHierarchy) {
            taskSmallBoard.SetActive(true);
            taskSmallBoard.transform.position = taskIconObj.transform.position;
            taskSmallBoard.transform.DOMove(taskIconObj.transform.position, 1).OnComplete(() => {
                //并且2s后隐藏起来
                Sequence s2 = DOTween.Sequence();
                //并且2s后隐藏起来
                s2.SetDelay(1.2f);
                s2.AppendCallback(() => {
                    HideTaskAutoOpenTaskBoard();
                });
                s2.Play();
            });

        } else {
            //重置时间
            taskShowTime = taskShowTimeMax;
        }


    }

    /// <summary>
    /// Does nothing when the board is already hidden; otherwise it swaps the icons back and clears
    /// isOpen.
    /// </summary>
    public void HideTaskAutoOpenTaskBoard() {

        //根据现在
        if (taskSmallBoard.activeInHierarchy) {

            taskIconObj.SetActive(true);
            taskOpenIconObj.SetActive(false);
            taskSmallBoard.SetActive(false);

            //隐藏任务UI
            isOpen = false;

        }
    }




    private void Awake() {
        instance = this;
    }



    // Start is called before the first frame update
    void Start() {
        // One coin flip picks the value ranges for all small tasks. Random.Range(0, 100) returns 0
        // to 99, so 51 to 99 gives set 2 and 0 to 50 gives set 1.
        int ch = 1;
        if (UnityEngine.Random.Range(0, 100) > 50) ch = 2;

        //放置时间任务
        for (int i = 0; i < smallItems.Length; i++) {
            TaskParam param = new TaskParam();
            param.isShortTimeTask = true;
            param.EffectValue = new float[3];

            if (ch == 1) {
                // Integer Random.Range leaves out its maximum. Set 1 gives EffectValue ranges of
                // 2-4, 3-4 and 3-4; set 2 gives 2-4, 3-4 and 4-5.
                param.EffectValue[0] = 1 + UnityEngine.Random.Range(1, 4);
                param.EffectValue[1] = 2 + UnityEngine.Random.Range(1, 3);
                param.EffectValue[2] = 3 + UnityEngine.Random.Range(0, 2);
            } else {
                param.EffectValue[0] = 1 + UnityEngine.Random.Range(1, 4);
                param.EffectValue[1] = 3 + UnityEngine.Random.Range(0, 2);
                param.EffectValue[2] = 4 + UnityEngine.Random.Range(0, 2);
            }

            // Ids start at 100 and id minus 100 maps back to the slot, so id 100 is smallItems[0].
            param.id = 100 + i;

            // spn is indexed by i, so there can be at most five small slots. Slot i spends spn[i]
            // of ModelId 11; slot 0 spends 75, for example.
            float[] spn = new float[] { 75, 56, 29, 16, 3 };

            param.Spend = new List<WupingModel>() { new WupingModel() { ModelId = 11, Num = spn[i], Percent = 1 } };

            param.BaoshiId = 0;

            param.GetInfo();
            smallItems[param.id - 100].InitMySelf(param);
        }

        // Big tasks are laid out only after the small ones exist. The NEW_TASK_GET listener is
        // registered last, so counts from events raised before this point never reach
        // RecountTaskNum.
        InitTasks();



        //更改任务情况-设置有获得任务的监听
        //任务获取后，进行刷新
        EventManager.instance.RegisterEvent(EnumEventType.NEW_TASK_GET, new MyDelegate(RecountTaskNum));

    }

    // Update is called once per frame
    void Update() {

        // While the small board is open, every small task with a param is redrawn each frame.
        // Timed tasks recompute OpalNum from GetOpalForTiming, and a task whose OpalNum falls to 0
        // or below gets ChangeOver.
        if (isOpen) {
            //刷新时间
            //放置时间任务
            for (int i = 0; i < smallItems.Length; i++) {
                TaskParam param = smallItems[i].smallParam;
                //执行渲染
                if (param != null) {

                    if (param.OnTime) {
                        param.OpalNum = (float)param.GetOpalForTiming();
                    }

                    smallItems[i].InitMySelf(param);
                    if (param.OpalNum <= 0) {
                        param.ChangeOver();
                    }
                }
            }
        }



        // The countdown is clamped to 0 when it runs out, so the hide runs only once per
        // countdown.
        if (taskShowTime > 0) {
            taskShowTime -= Time.deltaTime;
            if (taskShowTime <= 0) {
                taskShowTime = 0;
                HideTaskAutoOpenTaskBoard();
            }




        }

        // Big-task timers tick only while the big board is visible, so they do not advance while
        // it is closed.
        if (bigBorad.activeInHierarchy) {

            //大任务时间判断
            foreach (TaskBigItem item in bigItems) {

                if (item.bigParam == null) continue;

                // Only unfinished tasks, where schedule[0] < schedule[1], lose time; the timer of
                // a finished task stays where it was.
                if (item.bigParam.schedule[0] < item.bigParam.schedule[1]) {

                    //扣除保持时间,也间接说明改定时了
                    item.bigParam.timingSave -= Time.deltaTime;

                    // Out of time, the task fails once: it leaves its slot, which takes a new task.
                    if (item.bigParam.timingSave <= 0) {
                        FanTools.PopInfoMsg("有大任务在" + item.bigParam.BaseInfo["Region"] + "过时失败啦");

                        //任务过时了
                        TaskControlManager.instance.TimeToOverTask(item.bigParam);

                    }

                    // The remaining time is drawn every frame, including the 0 or negative value
                    // on the frame the task runs out.
                    item.leftTimeTask.text = FanTools.TurnSecondToTime(item.bigParam.timingSave);

                }



            }


        }

    }

    //展示时间任务
    private void ShowTimes() {
        // Runs only once because of timeStart. Each smallParam is used directly, so Start must
        // have filled the small items before this runs.
        if (!timeStart) {
            timeStart = true;

            //执行渲染
            for (int i = 0; i < smallItems.Length; i++) {
                TaskParam param = smallItems[i].smallParam;

                smallItems[i].InitMySelf(param);
                param.GetOpalForTiming();
            }
        }
    }

    //储存更新后的面板-通过调用该方法来保存位置，以免损失数据
    public List<TaskParam> SaveTasksAndChangeUI() {
        //保存刷新
        MainsManager.instance.Save();

        // Saves through MainsManager first, then writes each slotted big task into
        // mainSave.bigTask as [done, needed, 1 if its id is in shiftTask else 0, timingSave cut to
        // an int]. For example, 2 of 5 with 37.8 s left is stored as [2, 5, 0, 37]. InitTasks
        // reads back the same layout. The returned list holds every current task whose schedule is
        // met, whether or not it is in a slot.
        for (int i = 0; i < bigItems.Length; i++) {
            TaskParam param = bigItems[i].bigParam;

            if (param != null) {
                //保存数据
                bool isShot = false;
                if (MainsManager.instance.mainSave.shiftTask.ContainsKey(param.id)) {
                    isShot = true;
                }
                MainsManager.instance.mainSave.bigTask[param.id] = new List<int>() { param.schedule[0], param.schedule[1], isShot ? 1 : 0, (int)param.timingSave };
            }

        }

        //进行持续任务，来选择性删除之前的，或是继续保存

        //达成的就返回出去

        List<TaskParam> credits = new List<TaskParam>();
        foreach (TaskParam item in TaskControlManager.instance.currentTasksDic.Values) {
            if (item.schedule[0] >= item.schedule[1]) {
                //达成了
                credits.Add(item);
            }
        }

        return credits;
    }

    //定时任务刷新
    public void ProduceNewTask() {

        //有空白区才继续刷新
        bool isok = false;
        // A free slot is a null bigParam. Without one, TaskControlManager is not asked for a new
        // task.
        foreach (TaskBigItem item in bigItems) {
            if (item.bigParam == null) {
                isok = true;
                break;
            }
        }

        if (isok) {
            //获取当前的所有任务id-在身上的
            var param = TaskControlManager.instance.RandomNewTask();
            if (param != null) {
                //放到空白的位置上
                foreach (TaskBigItem item in bigItems) {
                    if (item.bigParam == null) {
                        item.InitMySelf(param);
                        break;
                    }
                }
                Debug.Log("获得新大任务啦！" + param.BaseInfo["Name"]);
            } else {
                Debug.Log("啥都没刷新到！");
            }
        } else {
            Debug.Log("不刷新任务");
        }



    }


    /// <summary>
    /// id is an index into bigItems, not a task id. currs copies currentTasksDic before the slot is
    /// cleared. When that count was above 0 before and is 0 afterwards, GetOpalFormTask pays 100
    /// for the first task in the copy. ProduceNewTask then refills the free slot.
    /// </summary>
    public void ChangeNewTask(int id) {
        List<TaskParam> currs = new List<TaskParam>(TaskControlManager.instance.currentTasksDic.Values);

        var param = bigItems[id].bigParam;
        if (param != null) {
            //该位有任务了
            param.ChangeOver();
            // bigTasksDic must contain param.id here, because its indexer throws otherwise. The
            // slot's param and the bigTasksDic copy both get ChangeOver before the task is removed
            // and the slot is emptied.
            TaskControlManager.instance.bigTasksDic[param.id].ChangeOver();
            //删除任务
            TaskControlManager.instance.bigTasksDic.Remove(param.id);
            MainsManager.instance.mainSave.bigTask.Remove(param.id);
            bigItems[id].InitMySelf(null);
        }

        //如果获取大任务数量，之前大于0，现在0了，证明任务做完了
        if (currs.Count > 0 && TaskControlManager.instance.currentTasksDic.Count == 0) {
            //任务做完了

            HandManager.instance.GetOpalFormTask(100, currs[0].id);
        }

        this.ProduceNewTask();
    }

    //初始化所有任务
    private void InitTasks() {
        //获取当前的所有任务id-在身上的
        Dictionary<int, TaskParam> currTasks = TaskControlManager.instance.currentTasksDic;

        //保存一次-再开面板的时候，每次都会触发保存，刷新射线数组
        MainsManager.instance.Save();

        //放置大任务
        for (int i = 0; i < bigItems.Length; i++) {
            if (currTasks.Keys.Count > i) {
                var itemID = currTasks.Keys.ElementAt(i);
                TaskParam param = currTasks[itemID];
                float timeNow = -1;
                // A saved row is [done, needed, shift flag, seconds left]. Only done is restored,
                // and needed stays the param's own. For example, a saved [3, 9, 1, 120] with a
                // param needing 5 gives schedule [3, 5], adds the id back to shiftTask and starts
                // a 120 s timer.
                if (MainsManager.instance.mainSave.bigTask.ContainsKey(param.id)) {
                    //有任务，看看有没有保存下的任务进度-统一取出再更新进度，或是激活定时
                    int schduleFresh = MainsManager.instance.mainSave.bigTask[param.id][0];
                    param.schedule = new int[] { schduleFresh, param.schedule[1] };
                    if (MainsManager.instance.mainSave.bigTask[param.id][2] == 1) {
                        MainsManager.instance.mainSave.shiftTask[param.id] = 1;
                    }
                    //获取定时存储
                    param.timingSave = MainsManager.instance.mainSave.bigTask[param.id][3];

                    //激活定时
                    if (param.timingSave > 0) {
                        //激活定时
                        param.IsTiming = true;
                        timeNow = param.timingSave;
                        Debug.Log("激活任务-" + param.id + "   " + param.timingSave + " ist:" + param.IsTiming);
                    }



                }

                // Slot i takes the i-th key of currentTasksDic in enumeration order. A timeNow of
                // -1 means no saved timer, and slots beyond the task count are emptied.
                bigItems[i].InitMySelf(param, timeNow);


            } else {
                bigItems[i].InitMySelf(null);
            }
        }

        //新的刷新任务
        this.ProduceNewTask();
    }

    /// <summary>
    /// 任务id-计数-任务param
    /// </summary>
    private void RecountTaskNum(int count, TaskParam param) {

        //是大任务就优先渲染大任务
        if (param.isShortTimeTask) {


            // Short task: the small item with the same id gets [count, param.schedule[1]], and
            // every small item is redrawn, so each must have a smallParam. A big slot with the
            // same id, if any, gets the same schedule and is redrawn.
            foreach (TaskSmallItem item in smallItems) {
                if (param.id == item.smallParam.id) {
                    //主要计数
                    item.smallParam.schedule = new int[] { count, param.schedule[1] };
                    //渲染刷新
                    item.InitMySelf(item.smallParam);
                } else {
                    //刷新次要的计数
                    item.InitMySelf(item.smallParam);
                }


            }

            //大任务数据重置-增加，如果
            int ids = Array.FindIndex(bigItems, b => b.bigParam != null && b.bigParam.id == param.id);


            if (ids != -1) {

                bigItems[ids].bigParam.schedule = new int[] { count, param.schedule[1] };
                //执行渲染
                bigItems[ids].InitMySelf(bigItems[ids].bigParam);
            }


        } else {


            // Big task: the event param, the bigTasksDic entry and the matching slot all take
            // [count, needed], and the slot keeps its own timingSave. bigTasksDic must contain
            // param.id; the null check only covers a stored null.
            param.schedule = new int[] { count, param.schedule[1] };


            TaskParam tempP = TaskControlManager.instance.bigTasksDic[param.id];
            if (tempP != null) {
                tempP.schedule = new int[] { count, param.schedule[1] };
            }

            //更换了任务,是需要计数的
            for (int i = 0; i < bigItems.Length; i++) {
                if (bigItems[i].bigParam != null && bigItems[i].bigParam.id == param.id) {

                    //执行渲染
                    bigItems[i].InitMySelf(param, bigItems[i].bigParam.timingSave);
                    break;
                }
            }

            //更新小任务
            foreach (TaskSmallItem item in smallItems) {

                //刷新的是小的-每个都有自己的id
                if (count >= item.smallParam.schedule[1] && param.id > 100) {
                    // This branch runs for each small item whose needed count is at or below count
                    // whenever the incoming id is above 100, and it pops up the board the same way
                    // ShowTaskDoing does. Otherwise, a small item with the same id takes the new
                    // count. Every small item is redrawn either way.
                    Debug.Log("完成了小任务！" + item.smallParam.BaseInfo["Name"]);

                    //有奖励，给钱
                    //隐藏小任务面板,显示任务请提交
                    if (!taskSmallBoard.activeInHierarchy) {
                        taskSmallBoard.SetActive(true);
                        taskSmallBoard.transform.position = taskIconObj.transform.position;
                        taskSmallBoard.transform.DOMove(taskIconObj.transform.position, 1).OnComplete(() => {
                            //并且2s后隐藏起来
                            Sequence s2 = DOTween.Sequence();
                            //并且2s后隐藏起来
                            s2.SetDelay(1.2f);
                            s2.AppendCallback(() => {
                                HideTaskAutoOpenTaskBoard();
                            });
                            s2.Play();
                        });

                    } else {
                        //重置时间
                        taskShowTime = taskShowTimeMax;
                    }


                } else if (item.smallParam.id == param.id) {
                    item.smallParam.schedule = new int[] { count, param.schedule[1] };
                }
                item.InitMySelf(item.smallParam);




            }


        }
    }



    /// <summary>
    /// Shows the board and the backing overlay together, then sizes the back by the current task
    /// count with a minimum of 1.
    /// </summary>
    public void ShowTaskBig() {
        //放置大任务

        //刷新时间
        bigBorad.SetActive(true);
        mengbanBoard.SetActive(true);



        //获取UI高度
        float height = bigBordHeight[Mathf.Max(1, TaskControlManager.instance.currentTasksDic.Count)];
        Debug.Log("当前面板高度——" + height);
        // The y scale is height divided by sizeDelta.y, times the base 0.4. With sizeDelta.y 400
        // and 2 tasks, that is 894.648 / 400 × 0.4 ≈ 0.895.
        bigBackRect.transform.localScale = new Vector3(0.4f, height / bigBackRect.sizeDelta.y * 0.4f, 1f);
        // The back is moved up by half of height minus sizeDelta.y; with the same numbers that is
        // (894.648 - 400) / 2 ≈ 247.3.
        bigBackRect.transform.localPosition = new Vector3(0, height / 2 - bigBackRect.sizeDelta.y / 2, 0);
    }

    public void HideTaskBig() {


        bigBorad.SetActive(false);
        mengbanBoard.SetActive(false);

    }

    /// <summary>
    /// 检测天气
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    private bool CheckWeatherIsOk(TaskParam param) {

        // The sentinel string in the first test always fails. Any other value is parsed as an int,
        // which throws on text that is not a number, and passes only when it equals weatherNow[0].
        bool isCheck = false;

        if (param.Weather == "无") {
            isCheck = false;
        } else {
            if (MainsManager.instance.mainSave.weatherNow[0] != Int32.Parse(param.Weather)) {
                isCheck = false;
            } else {
                isCheck = true;
            }
        }
        return isCheck;
    }

    //获得或是发现某物时触发-key是物品id
    public void CheckGetSomeThing(Wuping wp, int num) {

        //找到对应的任务结构
        int typeId = 5;
        // Every Check method sends neeBaozhu 0 and both flags false. Only typeId, thingId and num
        // differ, and thingId is either the item's Model or a fixed value.
        int thingId = wp.Model;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;

        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);

    }

    //吃掉某物时触发
    public void CheckEatSomeThing(Wuping wp, int num) {
        //找到对应的任务结构
        int typeId = 14;
        int thingId = wp.Model;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;

        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    public void CheckBuildSomeThing(BuildThing wp, int num) {
        //建造某物时触发-- 7 - 0/0 - 3 - False - False
        int typeId = 7;
        // Building uses BuildThing.indexTable as thingId instead of a Wuping Model.
        int thingId = wp.indexTable;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);

    }

    public void CheckCookSomeThing(Wuping wp, int num) {
        //力工某物时触发
        int typeId = 12;
        // Cooking always sends thingId 0, whatever wp is passed, so its tasks cannot tell items
        // apart.
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;

        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);

    }

    public void CheckFightSomeThing(Wuping wp, int num) {
        //制作某物时触发
        int typeId = 13;
        int thingId = wp.Model;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);


    }

    /// <summary>
    /// The catch reports for each weapon (11, 15, 16, 17) and for traps (18) all use wp.Model as
    /// thingId.
    /// </summary>
    public void CheckCatchThingByStone(Wuping wp, int num) {
        //通过石矛捕获某物时触发
        int typeId = 11;
        int thingId = wp.Model;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }


    public void CheckCatchThingByZhucha(Wuping wp, int num) {
        //通过竹叉捕获某物时触发
        int typeId = 15;
        int thingId = wp.Model;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    public void CheckCatchThingByBaozhu(Wuping wp, int num) {
        //通过宝竹枪捕获某物时触发
        int typeId = 16;
        int thingId = wp.Model;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }


    public void CheckCatchThingByGong(Wuping wp, int num) {
        //通过宝竹射某物（活物）时
        int typeId = 17;
        int thingId = wp.Model;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    public void CheckCatchThingByTrap(Wuping wp, int num) {
        //通过陷阱捕获某物时
        int typeId = 18;
        int thingId = wp.Model;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }


    //按照数量滑铲的任务-随便什么类型的晶石都可以
    public void CheckSlideFloorWood(int num) {
        //滑铲多少次树时
        int typeId = 21;
        // Wood and stone share typeId 21 and differ only in thingId, 1 against 0.
        int thingId = 1;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    public void CheckSlideFloorStone(int num) {
        //滑铲多少次石头时
        int typeId = 21;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);

    }

    /// <summary>
    /// River water and stored water use separate ids, 20 and 23, and neither sends a thing id.
    /// </summary>
    public void CheckDrinkWaterInRiver(int num) {
        //饮河水时
        int typeId = 20;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    public void CheckDrinkWaterInBox(int num) {
        //饮储水时
        int typeId = 23;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    /// <summary>
    /// Fruit, meat and compound eating use ids 24 to 26 with thingId 0. CheckEatSomeThing is
    /// different: it sends wp.Model under id 14.
    /// </summary>
    public void CheckEatFruit(int num) {
        //吃果实时
        int typeId = 24;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }


    public void CheckEatMeat(int num) {
        //吃肉时
        int typeId = 25;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }


    public void CheckEatCo3(int num) {
        //吃复合时
        int typeId = 26;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    public void CheckAddFireWood(int num) {
        //添加木炭时
        int typeId = 27;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    /// <summary>
    /// The four trust reports use the consecutive ids 28 to 31, and each sends thingId 0 with the
    /// amount as num.
    /// </summary>
    public void CheckTrustShiwu(int num) {
        //委托食物量时
        int typeId = 28;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    public void CheckTrustWater(int num) {
        //委托水量时
        int typeId = 29;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }

    public void CheckTrustTili(int num) {
        //委托体力时
        int typeId = 30;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);


    }

    /// <summary>
    /// The last of the trust reports. Like the others, it carries only the amount and no thing id.
    /// </summary>
    public void CheckTrustHealth(int num) {
        //委托生命量时
        int typeId = 31;
        int thingId = 0;
        int neeBaozhu = 0;
        bool isPerSonX = false;
        bool isEachX = false;


        taskSafe(typeId, thingId, num, neeBaozhu, isPerSonX, isEachX);
    }





}
