/*
 * Moves a companion character on every physics step according to mode flags checked in priority
 * order. The order is: initialisation not finished; paused or in chat or dialogue; running to
 * loseTarget; walking to otherWalkPos; following ranBloodTarget. ToBeLose, ToSleep, ToWakeUp and
 * BeHung switch between these modes and set the animator's Run, Idle and Sleep flags. When
 * intoWater is set, earth_trigger contact swaps the animated body for leg sprites and back.
 * Sea-tagged colliders set the footstep sound flags. CtrlManager's shared ranPlayer holds the
 * common walk point that otherWalkPos is taken from.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public partial class RanPlayer : MonoBehaviour
{
    private void Awake()
    {
        // Each Awake overwrites the static instance. FixedUpdate does nothing until initEnd is
        // true.
        RanPlayer.instance = this;
        this.anim = base.gameObject.GetComponentInChildren<Animator>();
        this.rigidBody = base.gameObject.GetComponent<Rigidbody>();
        base.StartCoroutine(this.InitParam());
        this.initEnd = false;
    }

    private void FixedUpdate()
    {
        if (!this.initEnd)
        {
            return;
        }
        // While the game is paused or in chat or dialogue, only the moveX and moveY decay runs,
        // unless the character is asleep. A sleeping character goes on to the normal modes.
        if ((GameController.instance.isPause || GameController.instance.isChat || GameController.instance.isDialogue) && !this.inSleep)
        {
            this.CountMoveXY();
            return;
        }
        if (this.beLose)
        {
            // The target and speed are reset only when they differ. The speed of 3 set by ToBeLose
            // therefore survives, and only a changed loseTarget switches to 1.5.
            if (this.walkTargetPosition != this.loseTarget)
            {
                this.walkTargetPosition = this.loseTarget;
                this.walkSpeed = 1.5f;
                this.ToRun();
            }
            this.CountMoveXY();
            // Movement goes through the CharacterController while it is enabled. Otherwise it goes
            // through the rigidbody velocity, for example after ToSleep has disabled the
            // controller.
            if (this.capsuleColl.enabled)
            {
                this.capsuleColl.Move(new Vector3(this.moveX, this.moveY, 0f));
            }
            else
            {
                this.rigidBody.velocity = new Vector3(this.moveX, this.moveY, 0f);
            }
            // Each axis is zeroed once the character is within 0.1 units of the target on that
            // axis.
            if (Math.Abs(base.transform.position.x - this.walkTargetPosition.x) < 0.1f)
            {
                this.moveX = 0f;
            }
            if (Math.Abs(base.transform.position.y - this.walkTargetPosition.y) < 0.1f)
            {
                this.moveY = 0f;
            }
            if (this.moveX == 0f && this.moveY == 0f)
            {
                // Reaching the target shows the buttons and resets selection. ToBeLose then sets a
                // new target at x −8 with y an integer from −2 to 1, so the run starts again at
                // once.
                this.beLose = false;
                this.buttons.SetActive(true);
                SelectManager.instance.InitSelect();
                this.ToBeLose(new Vector3(-8f, (float)UnityEngine.Random.Range(-2, 2), 0f));
                return;
            }
        }
        else
        {
            if (this.isOtherWalk)
            {
                // Walking to otherWalkPos uses a speed of at least 1. Within 0.1 units it stops
                // with zero velocity and idles.
                if (this.walkSpeed < 1f)
                {
                    this.walkSpeed = 1f;
                }
                Vector3 toWalkPos = this.otherWalkPos - base.transform.position;
                if (toWalkPos.magnitude < 0.1f)
                {
                    this.rigidBody.velocity = Vector3.zero;
                    this.ToIdle();
                }
                else
                {
                    this.rigidBody.velocity = toWalkPos.normalized * this.walkSpeed;
                }
            }
            else if (this.followMother && !GameController.instance.isBoss && !GameController.instance.isDungeon)
            {
                // When countTime is at or below 0, a 1 in 1500 draw on each physics step starts a
                // slow stroll toward ranBloodTarget. The stroll moves at 0.3, or 0.4 beyond 1.5
                // units. Within 0.4 units the character idles and countTime is set to 8.
                if (this.countTime <= 0f && UnityEngine.Random.Range(0, 1500) == 8)
                {
                    this.walkSpeed = 0.3f;
                    Vector3 toFollowPoint = this.ranBloodTarget.position - base.transform.position;
                    if (toFollowPoint.magnitude > 0.4f)
                    {
                        if (toFollowPoint.magnitude > 1.5f)
                        {
                            this.walkSpeed = 0.4f;
                        }
                        this.rigidBody.velocity = toFollowPoint.normalized * this.walkSpeed;
                        return;
                    }
                    this.ToIdle();
                    this.countTime = 8f;
                }
                else
                {
                    this.walkFollowTarget = true;
                    // During isLaola the direction is multiplied by 0, which gives zero velocity,
                    // so the character stands and idles.
                    if (GameController.instance.isLaola)
                    {
                        this.rigidBody.velocity = 0f * (this.laolaTarget.transform.position - base.transform.position).normalized;
                        this.ToIdle();
                        return;
                    }
                    Vector3 toFollowPoint = this.ranBloodTarget.position - base.transform.position;
                    // Beyond 1 unit it moves at 0.6, or at 0.8 beyond 2.5 units; for example, at 3
                    // units away the velocity has magnitude 0.8 toward the target. Within 1 unit
                    // it stops and idles.
                    if (toFollowPoint.magnitude > 1f)
                    {
                        if (toFollowPoint.magnitude > 2.5f)
                        {
                            this.walkSpeed = 0.8f;
                        }
                        else
                        {
                            this.walkSpeed = 0.6f;
                        }
                        this.rigidBody.velocity = toFollowPoint.normalized * this.walkSpeed;
                        return;
                    }
                    this.rigidBody.velocity = new Vector3(0f, 0f, 0f);
                    this.ToIdle();
                    return;
                }
            }
            else if (this.followMother && (GameController.instance.isBoss || GameController.instance.isDungeon))
            {
                // In a boss fight or dungeon the follower only switches to idle, and its velocity
                // is left as it was.
                this.ToIdle();
            }
        }
    }

    private void CountMoveXY()
    {
        // Each call moves both values 0.1 toward zero and clamps at zero. For example, 0.25
        // becomes 0.15, then about 0.05, then 0 rather than −0.05.
        if (this.moveX > 0f)
        {
            this.moveX -= 0.1f;
            if (this.moveX < 0f)
            {
                this.moveX = 0f;
            }
        }
        if (this.moveX < 0f)
        {
            this.moveX += 0.1f;
            if (this.moveX > 0f)
            {
                this.moveX = 0f;
            }
        }
        if (this.moveY > 0f)
        {
            this.moveY -= 0.1f;
            if (this.moveY < 0f)
            {
                this.moveY = 0f;
            }
        }
        if (this.moveY < 0f)
        {
            this.moveY += 0.1f;
            if (this.moveY > 0f)
            {
                this.moveY = 0f;
            }
        }
    }

    private void SetFaceRight(bool face)
    {
        if (face != this.faceRight)
        {
            // Flips only the sign of the x scale and keeps its magnitude. Nothing happens when the
            // facing is unchanged.
            base.transform.localScale = new Vector3(Mathf.Abs(base.transform.localScale.x) * (float)((!face) ? -1 : 1), base.transform.localScale.y, base.transform.localScale.z);
            this.faceRight = face;
        }
    }

    public void ToBeLose(Vector3 target)
    {
        // The animator is fetched again if it has not been cached yet.
        if (this.anim == null)
        {
            this.anim = base.gameObject.GetComponentInChildren<Animator>();
        }
        // Hides the follow target, stores the run point and sets speed 3 before ToRun passes it to
        // the animator. It also sets GameController's madLevel to 2 and raises changeMadLevel.
        this.anim.SetFloat("walkSpeed", 1.2f);
        this.ranBloodTarget.gameObject.SetActive(false);
        this.walkFollowTarget = false;
        this.loseTarget = target;
        this.beLose = true;
        this.walkTargetPosition = target;
        this.walkSpeed = 3f;
        this.ToRun();
        GameController.instance.madLevel = 2;
        GameController.instance.changeMadLevel = true;
    }

    public void ToWakeUp()
    {
        this.inSleep = false;
        // Heads for y −1 at the current x and invokes TurnColl by name after 2 seconds.
        this.walkTargetPosition = new Vector3(base.transform.position.x, -1f, 0f);
        this.ToRun();
        base.Invoke("TurnColl", 2f);
    }

    public void ToSleep(Vector3 sleepPos, bool face)
    {
        this.inSleep = true;
        // Disabling the CharacterController makes lose movement fall back to the rigidbody. The x
        // scale becomes −1 when face is true and 1 otherwise, replacing any earlier scale, and
        // Sleep is the only animator flag left on.
        this.capsuleColl.enabled = false;
        base.transform.position = sleepPos;
        PersonManager.instance.NearPerson.isSleep = true;
        base.transform.localScale = new Vector3((!face) ? 1f : -1f, 1f, 1f);
        this.anim.SetBool("Sleep", true);
        this.anim.SetBool("StandUp", false);
        this.anim.SetBool("Idle", false);
        this.anim.SetBool("Run", false);
    }

    private void ToIdle()
    {
        // Both helpers skip the animator when it is missing. ToRun also pushes the current
        // walkSpeed, so walkSpeed has to be set before ToRun is called.
        if (this.anim != null)
        {
            this.anim.SetBool("Idle", true);
            this.anim.SetBool("Run", false);
        }
        this.walkFollowTarget = false;
    }

    private void ToRun()
    {
        if (this.anim != null)
        {
            this.anim.SetBool("Run", true);
            this.anim.SetBool("Idle", false);
            this.anim.SetFloat("walkSpeed", this.walkSpeed);
        }
    }

    public void OutWater()
    {
        // Runs only while the animated body is hidden, as EnterWater leaves it. Each water-effect
        // sprite goes to Fader with a 1-second duration from its alpha to 0, and on completion its
        // object returns to the WATER pool. Because each is declared inside the loop, every
        // closure captures its own sprite.
        if (!this.anim.gameObject.activeSelf)
        {
            this.anim.gameObject.SetActive(true);
            this.buttomLegs[0].transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            foreach (SpriteRenderer spriteRenderer in this.buttomLegs)
            {
                spriteRenderer.gameObject.SetActive(false);
            }
            this.followMother = true;
            using (List<SpriteRenderer>.Enumerator enumerator = EffectController.instance.WaterEffect().GetComponentsInChildren<SpriteRenderer>().ToList<SpriteRenderer>().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SpriteRenderer each = enumerator.Current;
                    Fader.Execute(delegate
                    {
                        each.color = new Color(1f, 1f, 1f, 0f);
                    }, 1f, each.color.a, 0f, false, null, delegate
                    {
                        EffectController.instance.BackPoolEffect("WATER", each.gameObject);
                    });
                }
            }
            CtrlManager.instance.ranPlayer.Find("IdleShadow").GetComponent<MeshRenderer>().enabled = true;
        }
    }

    public void EnterWater()
    {
        // Does the reverse of OutWater: leg sprites replace the animated body, following stops,
        // and a water effect with value 0.6 is shown at the character.
        if (this.anim.gameObject.activeSelf)
        {
            this.buttomLegs[0].transform.parent.GetComponent<SpriteRenderer>().enabled = false;
            foreach (SpriteRenderer spriteRenderer in this.buttomLegs)
            {
                spriteRenderer.gameObject.SetActive(true);
            }
            this.anim.gameObject.SetActive(false);
            this.followMother = false;
            EffectController.instance.ShowWaterEffect(base.transform.position, 0.6f);
            CtrlManager.instance.ranPlayer.Find("IdleShadow").GetComponent<MeshRenderer>().enabled = false;
        }
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.layer == LayerMask.NameToLayer("earth_trigger"))
        {
            // Water entry happens only when intoWater is set. Each collider's hash code is
            // recorded once and removed on exit, so the list holds the earth triggers currently
            // overlapped.
            if (this.intoWater)
            {
                this.peopleSound.isTerrain = false;
                this.peopleSound.isSea2 = (this.peopleSound.isSea3 = false);
                this.EnterWater();
            }
            if (!this.lastSeaEnterHashCode.Contains(collider.GetHashCode()))
            {
                this.lastSeaEnterHashCode.Add(collider.GetHashCode());
            }
        }
        if (collider.gameObject.tag == "SEA_BUBBLE")
        {
            this.peopleSound.isTerrain = false;
            this.peopleSound.isSea2 = false;
            this.peopleSound.isSea3 = true;
            ParticleSystem[] bubbles = collider.transform.GetComponentsInChildren<ParticleSystem>();
            // When the bubble collider has particle systems, the follower effect is detached into
            // world space, reset to unit scale, cleared and played again.
            if (bubbles != null && bubbles.Length > 0)
            {
                this.enterWaterFollower.GetComponent<ParticleSystem>().simulationSpace = ParticleSystemSimulationSpace.World;
                this.enterWaterFollower.GetComponent<ParticleSystem>().Clear(true);
                this.enterWaterFollower.transform.parent = null;
                this.enterWaterFollower.transform.localScale = Vector3.one;
                this.enterWaterFollower.GetComponent<ParticleSystem>().Play();
                return;
            }
        }
        else if (collider.gameObject.tag == "SEA00")
        {
            this.peopleSound.isTerrain = false;
            this.peopleSound.isSea2 = true;
            this.peopleSound.isSea3 = false;
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.layer == LayerMask.NameToLayer("earth_trigger"))
        {
            if (this.intoWater)
            {
                this.OutWater();
            }
            if (this.lastSeaEnterHashCode.Contains(collider.GetHashCode()))
            {
                this.lastSeaEnterHashCode.Remove(collider.GetHashCode());
            }
        }
    }

    public void BeHung()
    {
        this.ranBloodTarget.gameObject.SetActive(false);
        // Cancels any pending TurnRanP invoke and stops following the target.
        base.CancelInvoke("TurnRanP");
        this.walkFollowTarget = false;
    }

    private void SetOtherWalkTarget()
    {
        // Picks a point within ±2 units on x and y of the shared walk point. ResetOtherWalkTarget
        // moves that shared point to this character's position.
        Vector3 otherWalkPos = CtrlManager.instance.ranPlayer.otherWalkPos;
        this.otherWalkPos = new Vector3(otherWalkPos.x + UnityEngine.Random.Range(-2f, 2f), otherWalkPos.y + UnityEngine.Random.Range(-2f, 2f), otherWalkPos.z);
        this.isOtherWalk = true;
    }

    public void ResetOtherWalkTarget()
    {
        CtrlManager.instance.ranPlayer.otherWalkPos = base.transform.position;
    }

    [SerializeField]
    public static RanPlayer instance;

    private Transform laolaTarget;

    private Animator anim;

    /// <summary>
    /// FixedUpdate skips all movement while this is false.
    /// </summary>
    private bool initEnd = false;

    private bool faceRight = true;

    [NonSerialized]
    public List<int> lastSeaEnterHashCode = new List<int>();

    private bool intoWater;

    [SerializeField]
    public SpriteRenderer shadow;

    [SerializeField]
    public SpriteRenderer[] buttomLegs;

    [SerializeField]
    public GameObject enterWaterFollower;

    [SerializeField]
    public PeopleSound peopleSound;

    /// <summary>
    /// When true, FixedUpdate follows ranBloodTarget. EnterWater clears it and OutWater sets it
    /// again.
    /// </summary>
    private bool followMother = true;

    private float walkSpeed;

    private float countTimeMax = 8f;

    /// <summary>
    /// Cooldown for the slow stroll, which can only start while this is at or below 0.
    /// </summary>
    private float countTime;

    private Vector3 walkTargetPosition = Vector3.zero;

    private bool walkFollowTarget;

    private float moveX;

    private float moveY;

    public GameObject buttons;

    /// <summary>
    /// Moves the character during the lose run while it is enabled. ToSleep disables it.
    /// </summary>
    public CharacterController capsuleColl;

    [NonSerialized]
    public bool inSleep;

    private Rigidbody rigidBody;

    public Transform ranBloodTarget;

    private bool beLose;

    private Vector3 loseTarget;

    private Vector3 otherWalkPos;

    private bool isOtherWalk;

    private CharacterController charater;
}
