/*
 * Runs the player character as a Unity component. Awake publishes the component through the static
 * instance field, so other code can reach it without holding a reference. The fields hold sprite,
 * effect and sound references, timers and state flags. Joystick input comes in through
 * SetMoveAndFaceYScale: it stores the scaled input in moveX and moveY and updates the facing flag
 * and Damon.isLeft together. It moves the local position only while canMove is set. Fishing is
 * passed to the assigned fishingEnter, which decides whether fishing can start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class PeoplePlayer : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it is null until this component has awoken. If several PeoplePlayer
    /// components awake, the last one to run Awake overwrites the others.
    /// </summary>
    public static PeoplePlayer instance;

    private string nameTag;
    private Animator anim;
    private Rigidbody rigidBody;
    /// <summary>
    /// Units per second applied to the joystick vector in SetMoveAndFaceYScale; zero stops movement
    /// while input is still recorded.
    /// </summary>
    public float speed;
    /// <summary>
    /// Only changed by SetMoveAndFaceYScale when horizontal input is non-zero, so it keeps its last
    /// value during purely vertical movement.
    /// </summary>
    private bool faceRight;
    /// <summary>
    /// Last horizontal input as given, before speed and time are applied.
    /// </summary>
    public float moveX;
    /// <summary>
    /// Last vertical input already multiplied by the yScale passed in, not the raw joystick value.
    /// </summary>
    public float moveY;
    public float preMoveX;
    public float preMoveY;
    public bool isTalking;
    /// <summary>
    /// Gates only the position change in SetMoveAndFaceYScale; input and facing are still updated
    /// while it is false.
    /// </summary>
    public bool canMove;
    public bool moveDrop;
    public bool readyShoot;
    public bool intoWater;
    private int inWaterType;
    public bool isLookWuping;
    public bool isLookBaoxiang;
    public SpriteRenderer shadow;
    public SpriteRenderer[] buttomLegs;
    public SpriteRenderer[] outSeabuttomThings;
    public GameObject lastCarryObj;
    public string lastPickUpTag;
    public SpriteRenderer carrySprite;
    public int willDoneAction;
    private BuildThing stayBuildThing;
    public float willCheckTime;
    private int handThingId;
    public GameObject[] handThings;
    public GameObject huobaHand;
    public GameObject throwStoneHand;
    public GameObject throwZuziHand;
    public GameObject throwBaozhuHand;
    public GameObject throwGong;
    public GameObject throwGongClose;
    public GameObject throwGongOpen;
    public GameObject waterBtn;
    public GameObject drinkWaterObj;
    public SpriteRenderer waterBox;
    public FireWupi lastMyFire;
    public int lastMyFireHashCode;
    public BaseYingdiWupi lastMyYingdi;
    public int lastMyYingdiHashCode;
    public GuolvqiWupi lastGuolvqi;
    public int lastGuolvqiHashCode;
    public List<int> lastSeaEnterHashCode;
    public List<int> lastOutSeaEnterHashCode;
    public bool inOutSea;
    public bool inBoating;
    public BoatWupi lastBoatWupi;
    public GameObject meatObj;
    public SpriteRenderer meatSprite;
    private Wuping lastCookThing;
    private Wuping lastKillThing;
    private float cookTime;
    private float cookColorChangeTime;
    private float eatTime;
    private float killTime;
    private float guanWaterTime;
    private float guolvTime;
    private float jinghuaTime;
    private float chuizouTime;
    public GameObject eatObj;
    public SpriteRenderer eatSprite;
    public GameObject enterWaterFollower;
    public GameObject swimWaterFollower;
    public GameObject toolDefaultKnife;
    public GameObject toolDefaultAx;
    public GameObject toolDefaultWadiqi;
    public GameObject toolDefaultHigh;
    public GameObject toolDefaultWorm;
    public GameObject toolDefaultNeedle;
    public GameObject toolFishingToolIdle;
    public GameObject toolFishingToolDoing;
    public GameObject openThing;
    public GameObject chibaObj;
    private float runTiliTime;
    public Transform mousePoint;
    public Transform headTopPoint;
    public ParticleSystem mainFx;
    public ParticleSystem sparkFx;
    public ParticleSystem glowFx;
    public Transform huobaFireObj;
    private float[] bigFireParam;
    private float[] litFireParam;
    private float cutHealthRainTime;
    private float cutHealthNightTime;
    public float cutHealthRainTimeMax;
    public float cutHealthNightTimeMax;
    private float addFireTiliTime;
    public int inDangerNum;
    public PeopleSound peopleSound;
    public ToolSound toolSound;
    public Other2DSound other2DSound;
    private bool walkGrass;
    public bool ifHomeIndex;
    private CharacterController charController;
    public NituWupi lastNitu;
    public SpriteRenderer clothesDouliShow;
    public SpriteRenderer clothesDouliIdle;
    public SpriteRenderer[] clothesRain;
    public SpriteRenderer clothesPiyi;
    public SpriteRenderer clothesShipin;
    public SpriteRenderer[] clothesHutui;
    public SpriteRenderer[] clothesShoe;
    private int clothesYupiDay;
    private int clothesPiyiDay;
    private Wuping clothesPiyiWp;
    private int clothesShipinDay;
    private int clothesHutuiDay;
    private int clothesShoeDay;
    private int clothesDouliDay;
    private float addMoveSpeed;
    public float addNightKanghan;
    public float addRainKanghan;
    private float addAnimalProtect;
    private float addAnimalMiss;
    public GameObject fireSword;
    public GameObject wudiObj;
    public FishingEnter fishingEnter;
    public bool inFishing;
    public float inFishingTime;
    private float cutOutSeaTime;
    private float snowClothesTime;
    private bool waterFast;
    public SpriteRenderer gongSpriteHand;
    public Sprite mengguGong;
    public bool hungRan;
    public Transform ranBloodTarget;
    public HideTaskMonkeyAction monkeyAction;
    private int throwId;
    public bool meidushaSpeed;
    private bool beHurt;
    private bool beFrozen;
    private bool isWudi;
    private float wudiTime;
    private bool oldmanGhostOn;

    /// <summary>
    /// Runs before any Start, so other components can read instance from their own Start.
    /// </summary>
    private void Awake() { instance = this; }

    public void GetTheMengguGong() { }

    public void CheckIfInYingdiIdle() { }

    public void SetPeopleNoCollider() { }

    public void SetHealthCuntValue(float[] val) { }

    private void FixedUpdate() { }

    public void ToDrinkWaterByBox(Wuping wp) { }

    public void EndDrinkWaterByBox() { }

    public void ToPlantWaterByBox(Wuping wp) { }

    public void EndPlantWaterByBox() { }

    public void ToPutWaterByBox(Wuping wp) { }

    public void EndPutWaterByBox() { }

    public void ToChuizou(Wuping wp) { }

    public void EndChuizou() { }

    public void ToJinghuaWater(Wuping wp) { }

    private void EndJinghuaWater() { }

    public void ToGuolv(Wuping wp) { }

    private void EndGuolvWater() { }

    public void ToOpen(Wuping wp) { }

    public void EndOpen() { }

    public void ToKill(Wuping wp) { }

    public void EndKill() { }

    public void ToCook(Wuping wp) { }

    public void StartCook() { }

    public void CookChangeColor() { }

    public void EndCookie() { }

    public void ToEat(Wuping wp) { }

    public void EatJustAction() { }

    public void EndEat() { }

    public void ReadyStayBuild(BuildThing buildThing) { }

    private void ResetStayBuild() { }

    public void ToIdle() { }

    private void ToRun() { }

    IEnumerator LazyResetController()
    {
        return null;
    }

    public void ToCaiji() { }

    public void ToGiveFishYouer() { }

    public void ToDrink() { }

    public void ToSleep(Vector3 newPos) { }

    public void ToSit() { }

    public void ToPickUp(GameObject obj, SpriteRenderer spr, float scale, bool isBuildThing) { }

    public void ToHungRan(Sprite ran) { }

    public void ToLoseRan() { }

    public void ToThrow(int id) { }

    IEnumerator MakeMonkeyRunAway()
    {
        return null;
    }

    public void ToThrowEnd() { }

    public void ResetSpeed() { }

    public void ToReadyShoot() { }

    public void ToResetShoot() { }

    public void ToResetShootFaceRight() { }

    public void ToReadyDrop() { }

    public void ToNotDrop() { }

    public void ToDoingDrop() { }

    public void ToSureDrop() { }

    public void ToNotBuild() { }

    public void ToDoingBuild() { }

    public void ToSureBuild() { }

    public void ToFinishBuild() { }

    public void ToReadyBuild(GameObject obj) { }

    public bool CheckCanDrop() { return false; }

    private void ToMove() { }

    /// <summary>
    /// The joystick's step: the player faces the way it goes and, while it can move, goes by move
    /// (its y scaled by yScale) times speed a second, in the plane of its parent.
    /// </summary>
    public void SetMoveAndFaceYScale(Vector3 move, float yScale)
    {
        // The z component of move is ignored; only x and y take part in movement.
        this.moveX = move.x;
        // Example: move (0.6, 0.8) with yScale 0.5 stores moveX 0.6 and moveY 0.4, so vertical
        // travel is halved against horizontal.
        this.moveY = move.y * yScale;
        // A zero x leaves the facing as it was, so moving straight up or down never flips the
        // character.
        if (move.x != 0f)
        {
            // Strictly greater than zero, so any negative x turns the character left.
            this.faceRight = move.x > 0f;
            // Kept as the exact opposite of faceRight, so both stay in step whenever facing
            // changes here.
            Damon.isLeft = !this.faceRight;
        }
        // moveX and moveY were already stored above, so the public fields show the latest input
        // even while movement is blocked.
        if (this.canMove)
        {
            // The step is scaled by speed and Time.deltaTime, so it is frame-rate independent when
            // this is called once per frame. The input is not normalized, so a diagonal (1, 1)
            // travels about 1.41 times as far as (1, 0). Example: moveX 0.6, moveY 0.4, speed 4
            // and deltaTime 0.02 add (0.048, 0.032, 0). The offset goes to localPosition, so it is
            // measured in the parent's space and any parent movement adds to it.
            base.transform.localPosition += new Vector3(this.moveX, this.moveY, 0f) * (this.speed * Time.deltaTime);
        }
    }

    public bool GetFaceRight() { return false; }

    public void SetFaceRight(bool right) { }

    public void SetPositionFaceRight(Vector3 target) { }

    public void ToSwim() { }

    public void NotToSwim() { }

    public void LeaveTheBoat() { }

    public void EnterWater(int canDrink) { }

    public void OutWater() { }

    public bool DoingSomething() { return false; }

    public bool IfDoPickThing() { return false; }

    public bool CanLookSomething() { return false; }

    public bool IfCanCook() { return false; }

    public bool ifCanSleep() { return false; }

    public bool ifSleeping() { return false; }

    public bool ifDrinking() { return false; }

    public bool CanHandThing() { return false; }

    public void ChangeHuobaScale(bool ifbig) { }

    public void HuobaEndTime() { }

    public void SwitchHandThing(int id) { }

    public void ShowDefaultTool(int id) { }

    public void HideDefaultTool() { }

    public Transform GetMousePoint() { return null; }

    public Transform GetHeadTopPoint() { return null; }

    public void ToDoGiveWaterByOther(Wuping wp) { }

    public void ToDoGiveByOther() { }

    public void ToEndGiveWaterByOther() { }

    public void HurtByDilei() { }

    public void ToBeHurt(Animals animal) { }

    IEnumerator HurtToIdle(Animals am)
    {
        return null;
    }

    public void SayFirstWords() { }

    IEnumerator SayBuildCamp()
    {
        return null;
    }

    public void SaveClothesData(int level) { }

    public void ClothesDayInit() { }

    public void DamageTheClothes(bool dayDamage) { }

    public void ClothesAllInit() { }

    public bool CheckDouliStatus(int status) { return false; }

    public void ToWearAtSnowMountainFirst() { }

    public void ToWearClothes(Wuping wp) { }

    public void DoDibaoTianxing() { }

    IEnumerator CanMoveAfterDibaoTianxing()
    {
        return null;
    }

    public bool NoDibaoTianxing() { return false; }

    public void StopMove() { }

    public void PutOnSword() { }

    public void PutOffSword() { }

    public float GetFrozenTime() { return 0f; }

    public void AwayFromFrozen(Wuping bingjing) { }

    public void ShowWudi() { }

    private void NoneWudi() { }

    /// <summary>
    /// Fishes at the fishing spot when it can fish.
    /// </summary>
    public void TodoFishing()
    {
        // The null check comes first, so CanFishing is never called on a missing fishingEnter.
        // When either test fails, nothing happens and no state here changes.
        if (this.fishingEnter != null && this.fishingEnter.CanFishing())
        {
            // Starting is left entirely to fishingEnter; this method sets neither inFishing nor
            // inFishingTime itself.
            this.fishingEnter.StartFishing();
        }
    }

    private void EndTheFishing() { }

    public void EndFishingAction() { }

    public Vector3 GetFishingPosition() { return Vector3.zero; }

    public bool IsWearShoe() { return false; }

    public int GetWaterType() { return 0; }

    public void SetWaterType(int type) { }

    public bool GetClothesShipinEnable() { return false; }

    public void SetClothesShipinBlack() { }

    public void SetClothesShipinWhite() { }
}
