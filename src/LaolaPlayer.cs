/*
 * Drives this companion character each physics step. FixedUpdate runs a small action state
 * machine, steers toward a walk target (mousePoint while following), and then raises two pairs of
 * food and water counters, one for this character and one for Ran. When this character's ratios
 * drop below one half, AutoEatSomeThing sends eat and drink requests. Flags latch those requests
 * until a counter reaches its max or ClearAutoEatDrinkFail runs. Food and water come back through
 * EatWuping, which clamps to the maxima. InitParam must finish before FixedUpdate goes past its
 * talking path, and other code reaches the live object through instance.
 */
using Common.Sounds;
using DG.Tweening;
using pellanix.xys.story;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using xys.add;

public class LaolaPlayer : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened object; LaolaTalkEnity names it as the speaker of
    /// every pop-up line.
    /// </summary>
    public static LaolaPlayer instance;

    private PeoplePlayer edPlayer; // ED的玩家人物类引用

    private Animator anim; // 动画控制器

    /// <summary>
    /// Stays false until InitParam has found PeoplePlayer.instance and set the maxima; until then
    /// FixedUpdate stops right after its talking path.
    /// </summary>
    private bool initEnd = false; // 初始化是否结束

    public BaseYingdiWupi lastYingdi; // 最后靠近的营地

    public int lastYingdiHashCode; // 最后靠近的营地HashCode

    public FireWupi lastFire; // 最后靠近的篝火

    /// <summary>
    /// AutoAddFireWood treats a value above 0 as a fire having been approached.
    /// </summary>
    public int lastFireHashCode; // 最后靠近的篝火HashCode

    private bool followEd = false; // 是否跟随ED

    /// <summary>
    /// 0 idle, 1 run, 2 wake up, 3 sleep, as dispatched in FixedUpdate; any other value runs no
    /// action.
    /// </summary>
    private int actionType; // 当前动作类型

    private float walkSpeed; // 行走速度

    private float actionTimeCount; // 动作时间计数

    private float actionTimeMax = 2f; // 动作时间最大值

    private float countTimeMax = 2; // 时间计数器最大值

    private float countTime; // 当前时间计数

    private bool walkFollowTarget; // 行走时是否跟随目标

    /// <summary>
    /// The point CountMoveXY steers toward; set by GoToSleep, by ChoseRunPoint, or by mousePoint on
    /// each step while following.
    /// </summary>
    private Vector3 walkTargetPosition; // 行走目标位置

    /// <summary>
    /// Velocity from CountMoveXY, between -walkSpeed and walkSpeed. FixedUpdate moves by it before
    /// recomputing it, so each Move uses the previous step's value.
    /// </summary>
    private float moveX; // X轴移动方向

    private float moveY; // Y轴移动方向

    private bool faceRight = false; // 是否面向右侧

    public List<int> lastSeaEnterHashCode; // 最后进入海域的HashCode列表

    /// <summary>
    /// Set by EnterWater and cleared by OutWater; ToRun combines it with peopleSound.isInWate to
    /// pick the speed.
    /// </summary>
    private bool intoWater = false; // 标记是否进入水中

    public SpriteRenderer shadow; // 阴影渲染器

    public SpriteRenderer[] buttomLegs; // 底部腿部渲染器数组

    public GameObject enterWaterFollower; // 进入水中跟随对象

    public PeopleSound peopleSound; // 人物声音控制器

    private bool followOn;

    public  bool canMove;

    public bool isSit; // 是否坐下
    public bool edNear; // ED是否靠近

    public bool hungRan; // 是否背着绒绒
    public SpriteRenderer carrySprite; // 携带物体的图像渲染器
    public GameObject hungBabyTrigger; // 背宝宝触发器对象

    public GameObject buttons;

    private Rigidbody rigidBody;

    /// <summary>
    /// All four maxima are 2400 after InitParam and 0 before it.
    /// </summary>
    private float laolaShiwuMax; // 老拉饥饿值最大值

    private float laolaWaterMax; // 老拉渴水值最大值

    private float ranShiwuMax; // 绒绒饥饿值最大值

    private float ranWaterMax; // 绒绒渴水值最大值

    /// <summary>
    /// The current values grow over time in CountNPCShiwuAndWater and are raised by EatWuping; both
    /// clamp them to the matching max.
    /// </summary>
    public float currentLaolaShiwu; // 当前老拉饥饿值

    public float currentLaolaWater; // 当前老拉渴水值

    public float currentRanShiwu; // 当前绒绒饥饿值

    public float currentRanWater; // 当前绒绒渴水值

    private float countShiwuTime; // 计数饥渴时间

    public Transform laolaBloodTarget; // 老拉血量显示目标位置

    public Transform ranBloodTarget; // 绒绒血量显示目标位置
    /// <summary>
    /// 吃不到了
    /// </summary>
    private bool autoEatLaolaFail; // 老拉自动进食失败标记

    /// <summary>
    /// These work as latches in AutoEatSomeThing. Once a latch is set, that request is not sent
    /// again until the matching value equals its max or ClearAutoEatDrinkFail resets it.
    /// </summary>
    private bool autoEatRanFail; // 绒绒自动进食失败标记
    /// <summary>
    /// 喝水终止
    /// </summary>
    private bool autoDrinkFail; // 自动喝水失败标记
    /// <summary>
    /// 添加火种终止
    /// </summary>
    private bool autoGiveFireWordFail; // 自动添加火种失败标记
    /// <summary>
    /// 因入侵跑走
    /// </summary>
    private bool runAwayByDanger; // 因为危险而逃跑标记
    /// <summary>
    /// 跑到一半停下来等等
    /// </summary>
    private bool runAwayWait; // 逃跑到一半等待标记
    /// <summary>
    /// 逃跑时间
    /// </summary>
    private float runAwayTime; // 逃跑时间
    /// <summary>
    /// 逃跑是还没反应过来
    /// </summary>
    private float runTotalDangerTime;

    public Transform mousePoint; // 鼠标指针Transform引用

    private string nextSpeakWord; // 下一句要说的话

    /// <summary>
    /// Counts LaolaSpeakAfterRanLose calls; while Ran is the player, the first call picks a
    /// different line from all later ones.
    /// </summary>
    private int loseRanNumCount; // 失去绒绒的次数

    public bool willShowBirdEyes; // 是否将显示鸟眼效果

    private bool isTalking;

    private CharacterController charater;

    /// <summary>
    /// While true, FixedUpdate only refreshes steering and facing and skips everything else, the
    /// initEnd check included.
    /// </summary>
    public void SetTalking(bool talking)
    {
        isTalking = talking;
    }

    private void Awake()
    {
        // Fades the shadow out almost at once, so the character starts without a shadow until
        // OutWater fades it back in.
        shadow.DOFade(0, 0.01f);
        instance = this;
        charater = GetComponent<CharacterController>();
        // Setup runs in a coroutine so it can wait for PeoplePlayer.instance, which may not exist
        // yet when this Awake runs.
        StartCoroutine(InitParam());
    }

    private IEnumerator InitParam() // 初始化参数协程方法
    {
        rigidBody = this.GetComponent<Rigidbody>();
        edPlayer = PeoplePlayer.instance;
        // Re-reads PeoplePlayer.instance each frame until it is non-null, so edPlayer holds that
        // instance after the wait.
        yield return new WaitUntil(() => (edPlayer = PeoplePlayer.instance) != null);
        if (edPlayer != null)
        {
            StoryPlayer.instance.SetLaola(this);
            anim = GetComponent<Animator>();
            // Starts at normal speed; ToSleep sets it to 0, and ToRun and ToWakeUp set it again.
            walkSpeed = peopleSound.walkSpeedNormal;
            laolaShiwuMax = 2400f;
            laolaWaterMax = 2400f;
            ranShiwuMax = 2400f;
            ranWaterMax = 2400f;
           
                currentLaolaShiwu = 2400f;
                currentLaolaWater = 2400f;
                currentRanShiwu = 2400f;
                currentRanWater = 2400f;

                // The current values end at 300 of 2400, a ratio of 0.125. So the first check that
                // runs with canMove set finds both of this character's ratios under one half.
                currentLaolaShiwu = 300f;
                currentLaolaWater = 300f;
            currentRanShiwu = 300f;
            currentRanWater = 300f;
            initEnd = true;
            GameObject pointObj = new GameObject();
            pointObj.name = "laolaPoint";
            laolaBloodTarget = pointObj.transform;
            laolaBloodTarget.parent = this.transform;
            // Child anchor 1.5 units above the origin; the Ran anchor below sits 4 units further
            // along local x. Both follow the character because they are parented to it.
            laolaBloodTarget.localPosition = new Vector3(0, 1.5f, 0);
            GameObject ranPointObj = new GameObject();
            ranPointObj.name = "ranPoint";
            ranBloodTarget = ranPointObj.transform;
            ranBloodTarget.parent = this.transform;
            ranBloodTarget.localPosition = new Vector3(4f, 1.5f, 0);
            // The first gain and auto-eat check; FixedUpdate repeats them every step.
            CountNPCShiwuAndWater();
        }
    }

    public void SetNextSpeakWord(string text, bool mustSpeak)
    {
        nextSpeakWord = text;
        if (mustSpeak)
        {
            // With mustSpeak the line is spoken at once through LaolaSpeakAfterRanLose, which also
            // increases loseRanNumCount; otherwise the text is only stored.
            LaolaSpeakAfterRanLose();
        }
    }

    public void CleanNextSpeakWord()
    {
        nextSpeakWord = null;
    }

    private void CountNPCShiwuAndWater()
    {
        // 计数饥饿和渴水的经过
        if (canMove && countShiwuTime <= 0)
        {
            // Each value gains 50 per 3600 seconds of accumulated deltaTime, which is the fixed
            // step when called from FixedUpdate. At a 0.02 step that is about 0.00028 per step.
            // Going from 300 to 1200, the point where the ratio reaches 0.5, takes 900 units, or
            // 18 hours of canMove time.
            currentLaolaShiwu += 50f / 3600 * Time.deltaTime;
            currentLaolaWater += 50f / 3600 * Time.deltaTime;
            currentRanShiwu += 50f / 3600 * Time.deltaTime;
            currentRanWater += 50f / 3600 * Time.deltaTime;
            // 检查当前饥饿和渴水是否超过最大值
            if (currentLaolaShiwu > laolaShiwuMax)
            {
                // Clamping to exactly the max is what lets the equality checks in AutoEatSomeThing
                // release the latches.
                currentLaolaShiwu = laolaShiwuMax;
            }
            if (currentLaolaWater > laolaWaterMax)
            {
                currentLaolaWater = laolaWaterMax;
            }
            if (currentRanShiwu > ranShiwuMax)
            {
                currentRanShiwu = ranShiwuMax;
            }
            if (currentRanWater > ranWaterMax)
            {
                currentRanWater = ranWaterMax;
            }
            // 检查是否需要自动进食或喝水
            AutoEatSomeThing();
        }
    }

    private void AutoEatSomeThing()
    {
        // 判断玩家身份是否为老拉
        bool laolaIsPlayer = StoryPlayer.instance.isLaolaPlayer;

        // 检查当前饥饿和渴水是否达到最大值
        if (currentLaolaShiwu == laolaShiwuMax)
        {
            // Exact equality holds only after a clamp, or after an EatWuping that landed on the
            // max, so a full value frees its latch here. Ran's water has no latch and is not
            // checked in this method.
            autoEatLaolaFail = false;
        }
        if (currentLaolaWater == laolaWaterMax)
        {
            autoDrinkFail = false;
        }
        if (currentRanShiwu == ranShiwuMax)
        {
            autoEatRanFail = false;
        }

        // 检查是否需要自动进食
        if (GetWaterBili() < 0.5f || GetShiwuBili() < 0.5f)
        {
            // Both the eat request for this character and the one for Ran depend only on this
            // character's ratios. Example: water at 300/2400 = 0.125 enters this block even with
            // full food.
            if (!autoEatLaolaFail)
            {
                // The latch is set whether or not the okNum check below lets a request through.
                autoEatLaolaFail = true;
                int laolaResult = laolaIsPlayer ? 1 : 2;

                Wuping.laola_hungry = true;
                if (laolaIsPlayer)
                {
                    InteractionManager.Instance.AutoAsk(result: laolaResult.ToString(), text: "", way: 1, id: 1);
                    Wuping.NPC_EAT_WUPING(this);
                }
                else
                {
                    if (ConversationManager.Instance.chatInfo.okNum.Contains("9"))
                    {
                        InteractionManager.Instance.AutoAsk(result: laolaResult.ToString(), text: "", way: 1, id: 1);
                        Wuping.NPC_EAT_WUPING(this);
                    }
                }
            }

            if (!autoEatRanFail)
            {
                autoEatRanFail = true;
                // This is the reverse of laolaResult, so the child's request gets 1 exactly when
                // the companion's gets 2.
                int ranResult = !laolaIsPlayer ? 1 : 2;
                Wuping.laola_hungry = true;

                if (!laolaIsPlayer)
                {
                    InteractionManager.Instance.AutoAsk(result: ranResult.ToString(), text: "", way: 1, id: 2);
                    Wuping.NPC_EAT_WUPING(this);
                }
                else
                {
                    InteractionManager.Instance.AutoAsk(result: ranResult.ToString(), text: "", way: 1, id: 1);
                    Wuping.NPC_EAT_WUPING(this);
                }
            }
        }

        // 检查是否需要自动喝水
        if (!(GetWaterBili() >= 0.5f))
        {
            if (!autoDrinkFail)
            {
                // As player, the latch is set only when a drink actually starts, so a failed
                // condition is tried again on the next check. As non-player it latches at once.
                if (laolaIsPlayer)
                {
                    // As player, drinking needs Wuping.laola_drink unset, player.shui of at least
                    // 800 and player.map equal to 0.
                    PlayerInfo player = DataCenter.Instance.GetGameData().player;

                    // 判断当前水量是否大于等于800且地图是否为0
                    if (!Wuping.laola_drink && player.shui >= 800f && player.map == 0)
                    {
                        autoDrinkFail = true;
                        Wuping.NPC_DRINK_WATER(this);
                    }
                }
                else
                {
                    autoDrinkFail = true;
                    Wuping.NPC_DRINK_WATER(this);
                }
            }
        }
    }

    private void AutoAddFireWood()
    {
        // 检查是否加过火种
        if (!StoryPlayer.instance.haveGiveLaolaFire && lastFireHashCode > 0)
        {
            // If no fire has been given yet and a fire was approached, here ends true only when
            // lastFire exists and is more than 10 units away. In every other case here becomes
            // true.
            StoryPlayer.instance.here = false;
            if (lastFire != null && Vector3.Distance(base.transform.position, lastFire.transform.position) > 10f)
            {
                StoryPlayer.instance.here = true;
            }
        }
        else
        {
            StoryPlayer.instance.here = true;
        }

        // While autoGiveFireWordFail is false, this clears here again after it was set above.
        if (!autoGiveFireWordFail && StoryPlayer.instance.here)
        {
            StoryPlayer.instance.here = false;
        }
    }

    private IEnumerator RunAway(float distance)
    {
        // The loop lasts 4 seconds of frame time and yields once per frame.
        runTotalDangerTime = 4f;
        runAwayTime = 0f;

        // 当运行时间小于最大运行总危险时间时执行循环
        while (runAwayTime < runTotalDangerTime)
        {
            // 增加运行时间并检查跳过标志
            runAwayTime += Time.deltaTime;
            // It waits only in the first half (runAwayTime under 2) while ringShakeTime leads
            // runAwayTime by more than 0.5. Example: ringShakeTime 3 at runAwayTime 0.1 leads by
            // 2.9, so it waits; ringShakeTime 1 at 0.6 leads by 0.4, so it goes on.
            runAwayWait = runAwayTime < runTotalDangerTime / 2f && peopleSound.ringShakeTime - runAwayTime > 0.5f;
            if (runAwayWait)
            {
                FeedBackAgent.SetFeedBack(new FeedBackInfo
                {
                    target = null,
                    startPoint = null,
                    type = 1,
                    typeTime = 3f,
                    speakEndShow = true,
                    nextShow = true,
                    sayInfo = "受到鸟类袭击！",
                    lastTime = 2f
                });
                anim.SetTrigger("walk");
                // Suspends until runAwayWait is cleared elsewhere, as ToLoseRan does; runAwayTime
                // does not advance meanwhile.
                yield return new WaitUntil(() => runAwayWait == false);
            }
            yield return null;
        }
        yield break;
    }
    // 选择跑步点的方法
    private void ChoseRunPoint(float distance)
    {
        // 计算方向向量
        Vector3 fromPlayer = this.transform.position - piaofu.Instance.edPlayer.transform.position;
        // Drops the vertical part so the offset lies in the x-z plane, and keeps the character's
        // own y. Example: character at (3,0,4), player at the origin, distance 5: direction
        // (0.6,0,0.8), target (6,0,8).
        Vector3 flatFromPlayer = new Vector3(fromPlayer.x, 0f, fromPlayer.z);
        Vector3 offset = flatFromPlayer.normalized * distance / 1f;
        Vector3 position = this.transform.position;
        position.x += offset.x;
        position.z += offset.z;

        walkTargetPosition = position; // 设置步行目标位置为计算得出的位置
    }

    private void FixedUpdate()
    {
        if (isTalking)
        {
            // While talking, only steering and facing update: no Move call, no action state and no
            // counter gain.
            CountMoveXY();
            return;
        }

        // 未初始化完成，直接结束
        if (!initEnd) return;

        // 跳过条件判断逻辑
        if (peopleSound == null ||
            (!canMove && GameSceneOperationManager.instance.ifStoryWorking) ||
            piaofu.Instance.animEventActive == true ||
            peopleSound.hadInCave == true ||
            piaofu.Instance.hangingUp == true
        )
        {
            // Any of these conditions freezes the walk animation and skips movement, actions, the
            // fire check and the counter gain for this step.
            anim.SetFloat("speed", 0f);
            return;
        }

        // Keeps the trigger on the character for every step that gets past the guards.
        if (hungBabyTrigger != null) hungBabyTrigger.transform.position = transform.position;

        // ToIdle switches to 3 unless isInBottom or autoRun is set. ToSleep and ToWakeUp return to
        // 0 once actionTimeCount reaches 0.
        switch (actionType)
        {
            case 0:
                ToIdle();
                break;
            case 1:
                ToRun();
                break;
            case 2:
                ToWakeUp();
                break;
            case 3:
                ToSleep();
                break;
            default:
                break;
        }

        if (runAwayByDanger)
        {
            anim.SetTrigger("walk");
        }
        else
        {
            // walkSpeedNormal serves as the arrival radius. With 2 and a target 1.5 away, the
            // action falls back to idle. While fleeing this check is skipped.
            if (!((walkTargetPosition - transform.position).magnitude > peopleSound.walkSpeedNormal))
            {
                actionType = 0;
            }
        }

        // 追踪模式和原始ED的方向
        followOn = peopleSound.iteamYellowDaojuOn || buttons.activeSelf;

        // With buttons hidden, as after ToHungRan, following depends on iteamYellowDaojuOn alone.
        // This recomputation replaces whatever MustFollowEd set.
        if (canMove && followOn && !piaofu.Instance.hangingUp)
        {
            walkFollowTarget = true;
        }
        else
        {
            walkFollowTarget = false;
        }

        if (walkFollowTarget == true)
        {
            // While following, stamina is held at 100 and the target tracks mousePoint on every
            // step.
            peopleSound.staminaValue = 100f;
            walkTargetPosition = mousePoint.position;
        }

        // Moves by the previous step's moveX and moveY; CountMoveXY refreshes them only further
        // down.
        charater.Move(new Vector3(moveX, moveY, 0f) * Time.deltaTime);
        if (charater.isGrounded)
        {
            VectorSingleInt hit = new VectorSingleInt
            {
                hitDown = true,
                hitTriDown = false,
                hitHorizontal = false,
                hitGentleState = false
            };
            // Passes the position one more step along the current velocity.
            PeopleUtils.SetGround(this.transform.position + new Vector3(moveX, moveY, 0f) * Time.deltaTime, ref hit);
        }
        // The fire check and the counter gain run only on steps that passed the guards above.
        CountMoveXY();
        AutoAddFireWood();
        CountNPCShiwuAndWater();
    }

    private void CountMoveXY()
    {
        // 如果状态机的当前状态不是站立且不是等待状态，则将移动向量设置为0并直接返回
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("stand") == false &&
            anim.GetCurrentAnimatorStateInfo(0).IsName("wait") == false)
        {
            // Any animator state other than stand or wait zeroes the velocity, so other animations
            // hold the character still.
            this.moveX = 0f;
            this.moveY = 0f;
            return;
        }

        // 计算位置偏移量
        float dx = walkTargetPosition.x - transform.position.x;
        float dy = walkTargetPosition.y - transform.position.y;

        // 获取最大护盾值
        float maxWalkSheild = peopleSound.MaxWalkSheild;

        // 检查移动幅度是否超出阈值，限制移动值
        dx = Mathf.Abs(dx) > maxWalkSheild ? (dx / Mathf.Abs(dx)) * maxWalkSheild : dx;
        // Each axis offset is clamped to ±MaxWalkSheild, then scaled so that MaxWalkSheild maps to
        // full walkSpeed. Example: with MaxWalkSheild 2 and walkSpeed 3, dx 5 clamps to 2 and
        // gives moveX 3, while dx 1 gives 1.5. Speed tapers off linearly near the target.
        dy = Mathf.Abs(dy) > maxWalkSheild ? (dy / Mathf.Abs(dy)) * maxWalkSheild : dy;

        // 计算移动速度
        this.moveX = (dx / maxWalkSheild) * walkSpeed;
        // A moveX of exactly 0 counts as not facing right, so a character standing still takes the
        // negative x scale.
        this.moveY = (dy / maxWalkSheild) * walkSpeed;

        // 判断是否朝向右侧移动
        faceRight = this.moveX > 0f;

        // 设置朝向
        SetFaceRight(faceRight);
    }

    private void SetFaceRight(bool face)
    {
        Vector3 localScale = transform.localScale;
        // Only the sign of scale x changes and its size is kept, so repeated calls with the same
        // value change nothing.
        localScale.x = face ? Mathf.Abs(localScale.x) : -Mathf.Abs(localScale.x);
        transform.localScale = localScale;
    }
    // 上岸
    public void OutWater()
    {
        this.intoWater = false;
        if (this.rigidBody != null)
        {
            Vector3 position = this.transform.position;
            Vector3 legPosition = this.buttomLegs[0].transform.position;
            // The squared distance from the character to its first leg renderer becomes the
            // follower's local y target; a leg 0.5 units away gives 0.25. buttomLegs needs at
            // least one element.
            float followerY = Vector3.SqrMagnitude(position - legPosition);
            this.rigidBody.MovePosition(this.transform.position);
            this.shadow.DOFade(1f, 0.2f);
            foreach (SpriteRenderer spriteRenderer in this.buttomLegs)
            {
                spriteRenderer.DOFade(1f, 0.2f);
            }
            this.enterWaterFollower.transform.DOLocalMoveY(followerY, 0.2f);
        }
    }
    // 下水
    public void EnterWater()
    {
        // Unlike OutWater this does not check rigidBody. It fades the shadow and legs out over 0.2
        // seconds and drops the follower to local y 0.
        this.intoWater = true;
        this.shadow.DOFade(0f, 0.2f);
        foreach (SpriteRenderer spriteRenderer in this.buttomLegs)
        {
            spriteRenderer.DOFade(0f, 0.2f);
        }
        this.enterWaterFollower.transform.DOLocalMoveY(0f, 0.2f);
    }

    private void ToSleep()
    {
        this.anim.SetTrigger("sit");
        this.anim.SetFloat("speed", 0f);
        // A zero walkSpeed makes CountMoveXY produce no motion while sitting.
        this.walkSpeed = 0f;
        this.actionTimeCount -= Time.deltaTime;
        if (this.actionTimeCount <= 0f)
        {
            this.actionType = 0;
        }
    }

    public void ToWakeUp()
    {
        this.anim.SetTrigger("walk");
        this.anim.SetFloat("speed", 0f);
        // Restores normal speed and plays walk with a zero speed parameter until actionTimeCount
        // runs out.
        this.walkSpeed = peopleSound.walkSpeedNormal;
        this.actionTimeCount -= Time.deltaTime;
        if (this.actionTimeCount <= 0f)
        {
            this.actionType = 0;
        }
    }

    private void ToIdle()
    {
        // 如果状态机的当前名称不是"wait"，则将速度设为0
        AnimatorStateInfo info = anim.GetCurrentAnimatorStateInfo(0);
        if (!info.IsName("wait"))
        {
            anim.SetFloat("speed", 0f);
        }

        // 将move参数设为0
        anim.SetFloat("move", 0f);

        // 如果不在底部且没有开启自动奔跑，则切换到睡觉状态
        if (!peopleSound.isInBottom && !piaofu.Instance.autoRun)
        {
            // Idle hands straight over to sleep unless peopleSound.isInBottom or autoRun is set.
            actionType = 3;
        }
    }
    // 开始跑动逻辑
    private void ToRun()
    {
        // 如果状态机的当前名称是"sit"则执行动画事件
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("sit"))
        {
            // While still sitting, it plays a sound and the wave trigger and returns before the
            // countdown, so it retries on each step until the animator leaves sit.
            AudioDataSoundController.Instance.playSoundOne(3, 14);
            anim.SetTrigger("wave");
            anim.SetFloat("speed", 0);
            return;
        }

        // 设置状态机变量speed和sit
        anim.SetFloat("speed", 1f);
        anim.SetBool("sit", false);

        // 如果进入水中并且设置为奔跑的话，修改速度为一半
        if (intoWater == true)
        {
            // Whether or not intoWater is set, isInWate halves the speed. Only on dry ground
            // without isInWate can autoRun raise it to walkSpeedFast / 1.5.
            if (peopleSound.isInWate == true)
            {
                walkSpeed = peopleSound.walkSpeedNormal / 2f;
            }
            else
            {
                walkSpeed = peopleSound.walkSpeedNormal;
            }
        }
        else if (peopleSound.isInWate == true)
        {
            walkSpeed = peopleSound.walkSpeedNormal / 2f;
        }
        else
        {
            walkSpeed = (piaofu.Instance.autoRun) ? peopleSound.walkSpeedFast / 1.5f : peopleSound.walkSpeedNormal;
        }

        // 如果有护盾交互则设置速度为最大值
        if (piaofu.Instance.haveShildInteract == true)
        {
            // haveShildInteract overrides every choice above; with walkSpeedFast 6 this gives 4.
            walkSpeed = peopleSound.walkSpeedFast / 1.5f;
        }

        actionTimeCount -= Time.deltaTime;
        if (actionTimeCount <= 0)
        {
            actionType = 0;
        }
    }

    public bool GoToSleep(Vector3 pos, bool face)
    {
        SetFaceRight(face);
        walkTargetPosition = pos;
        // Walks to pos in the run state. On arrival the state falls to idle, which then moves to
        // sleep unless isInBottom or autoRun is set. Always returns false.
        actionType = 1;
        return false;
    }

    public bool ToFollowEd()
    {
        followEd = true;
        // Only sets the flag and the wake-up state; the result is always false.
        actionType = 2;
        return false;
    }

    public void MustFollowEd()
    {
        // Holds until FixedUpdate next gets past its guards and recomputes walkFollowTarget from
        // canMove and followOn.
        walkFollowTarget = true;
    }

    public void CheckFollowBtnShow()
    {
        // Comparing squared distances skips the square root: 2000 means within about 44.7 units of
        // edPlayer, edOuter or edHome.
        edNear = (Vector3.SqrMagnitude(edPlayer.transform.position - transform.position) <= 2000f ||
        Vector3.SqrMagnitude(StoryPlayer.instance.edOuter.transform.position - transform.position) <= 2000f ||
        Vector3.SqrMagnitude(StoryPlayer.instance.edHome.transform.position - transform.position) <= 2000f);
    }

    public void ToHungRan(Sprite ran)
    {
        if (!peopleSound.soundPlaying)
        {
            peopleSound.SetOnceSoundPlay();
        }
        hungRan = true;
        // Hiding buttons also takes them out of the followOn test in FixedUpdate.
        buttons.SetActive(false);
        carrySprite.enabled = true;
        carrySprite.sprite = ran;
        // The coroutine runs on this component, so it stops if this object is deactivated or
        // destroyed.
        StartCoroutine(peopleSound.BabyControl(3f));
    }

    public void ToLoseRan()
    {
        // 如果状态机的当前状态不是站立且不是等待状态，则直接返回
        if (!(anim.GetCurrentAnimatorStateInfo(0).IsName("wait") == true ||
              anim.GetCurrentAnimatorStateInfo(0).IsName("stand") == true))
        {
            // In any other animator state the call does nothing.
            return;
        }

        // 播放特定的音频参考信号
        AudioDataSoundController.Instance.playSoundOne(2, 15);
        // Marks the story as running; with canMove false, FixedUpdate then skips movement.
        GameSceneOperationManager.instance.ifStoryWorking = true;

        // 停止Shake协程并重置相关参数
        peopleSound.StopCoroutine("Shake");
        // StopCoroutine with a string stops only a coroutine started by that name; the shake
        // objects are then reset by hand to ringOrgPos.
        peopleSound.soundPlaying = false;
        peopleSound.ringShakeTime = 0f;
        for (int i = 0; i < peopleSound.shakeObjs.Length; i++)
        {
            peopleSound.shakeObjs[i].localPosition = peopleSound.ringOrgPos;
        }
        // Releases a RunAway loop waiting on this flag.
        runAwayWait = false;

        // 设置动画触发器
        anim.SetTrigger("cry2");

        // 在小桥登陆处生成绒绒对象
        GameObject ranObj = Instantiate(Resources.Load<GameObject>("ran2"), xiaoqiao2.GetInstance().sceneItemParent);
        // Loaded from Resources by name and placed at the origin of sceneItemParent.
        ranObj.transform.localPosition = new Vector3(0, 0, 0);

        // 停止玩家移动
        DialogManager.Instance.SbLoadStop();

        DialogManager.Instance.playerCanMove = false;

        // 播放对话脚本
        string finaleDialog = ScriptIO.ReadScript("StoryScript/JBC3/JBC3_FinaleDialog");
        StoryController.Instance.PlayStory_Talk_CustomText(finaleDialog, null);
    }

    public void AutoEatWuping(float shiwu, float water, int type)
    {
        // Same as EatWuping with no item.
        EatWuping(shiwu, water, type, null);
        
    }

    public void EatWuping(float shiwu, float water, int type, Wuping? wp)
    {
        // type 1 feeds this character, 2 feeds Ran, and any other value changes no food. Water
        // always goes to this character. An overshoot clamps to the max with no sound: 2300 + 200
        // gives 2400 silently, while 2300 + 100 reaches 2400 with the sound.
        switch (type)
        {
            case 1:
                if (this.currentLaolaShiwu + shiwu > this.laolaShiwuMax)
                {
                    this.currentLaolaShiwu = this.laolaShiwuMax;
                }
                else
                {
                    this.currentLaolaShiwu += shiwu;
                    AudioDataSoundController.Instance.playSoundOne(3, 11);
                }
                break;
            case 2:
                if (this.currentRanShiwu + shiwu > this.ranShiwuMax)
                {
                    this.currentRanShiwu = this.ranShiwuMax;
                }
                else
                {
                    this.currentRanShiwu += shiwu;
                    AudioDataSoundController.Instance.playSoundOne(3, 11);
                }
                break;
            default:
                break;
        }

        if (this.currentLaolaWater + water > this.laolaWaterMax)
        {
            this.currentLaolaWater = this.laolaWaterMax;
        }
        else
        {
            this.currentLaolaWater += water;
            AudioDataSoundController.Instance.playSoundOne(3, 10);
        }
    }

    public float GetShiwuBili()
    {
        // Between 0 and 1 once values are clamped, e.g. 300/2400 = 0.125. AutoEatSomeThing and
        // DrinkWaterEnd compare it with 0.5.
        return this.currentLaolaShiwu / this.laolaShiwuMax;
    }

    public float GetWaterBili()
    {
        return this.currentLaolaWater / this.laolaWaterMax;
    }

    public float GetRanShiwuBili()
    {
        return this.currentRanShiwu / this.ranShiwuMax;
    }

    public float GetRanWaterBili()
    {
        return this.currentRanWater / this.ranWaterMax;
    }

    public void DrinkWaterEnd()
    {
        if (this.GetWaterBili() < 0.5f)
        {
            // Still under half after drinking: stores the first '#' segment as the next line
            // without speaking it.
            this.SetNextSpeakWord(ScriptIO.ReadScript("老拉脚本台词.txt").Split('#')[0], false);
        }
    }

    public void InitShiwuWater(float llShiwu, float llWater, float ranShiwu, float ranWater)
    {
        // Values are stored unclamped; anything above a max is cut back on the next gain in
        // CountNPCShiwuAndWater.
        currentLaolaShiwu = llShiwu;
        currentLaolaWater = llWater;
        currentRanShiwu = ranShiwu;
        currentRanWater = ranWater;
    }

    public void ClearAutoEatDrinkFail()
    {
        // Frees all three latches, so the next AutoEatSomeThing can send requests again even
        // though no value reached its max.
        this.autoEatLaolaFail = false;
        this.autoEatRanFail = false;
        this.autoDrinkFail = false;
    }

    private void LaolaSpeakAfterRanLose()
    {
        // Counted in both branches, but only the Ran-player branch reads it.
        loseRanNumCount++;
        // Assumes a LaolaTalkEnity on the same object; without it talk is null and the calls below
        // fail.
        LaolaTalkEnity talk = GetComponent<LaolaTalkEnity>();
        if (StoryPlayer.instance.isRanPlayer)
        {
            
            // The first call uses TYPE_B_LAOLA_FOUND_BaBa and every later call
            // TYPE_B_LAOLA_NOT_FOUND.
            if (loseRanNumCount == 1) talk.LaolaTalk(DeyeTalkType.TYPE_B_LAOLA_FOUND_BaBa);
            else talk.LaolaTalk(DeyeTalkType.TYPE_B_LAOLA_NOT_FOUND);
                }
        else
        {
            talk.LaolaTalk(DeyeTalkType.TYPE_LOSE_RAN_TALK_WITH_LAOLA);
        }
    }
}
