/*
 * Moves a frog in its parent's local x–y plane around homePosition, one physics step at a time,
 * unless it is in train mode. ToMove applies the velocity and stops the frog once it is 10 or more
 * units from home. A countdown of 120 to 240 steps picks the next action: ToRun when in danger,
 * otherwise IdleWalk. The animator's "IsIdle" bool doubles as the movement state: ToIdle returns
 * early when it is set, and SetFaceRight will not flip while it is true. SetGone saves a snapshot
 * of the frog to survivalObjectsMgr, and FrogHome calls it before destroying the frog.
 */
using Clips;
using UnityEngine;

public partial class FrogAI : BaseAI
{
	public void SetTrainFrogPosition(UnityEngine.Vector3 pos)
	{
		base.transform.localPosition = pos;
	}

	/// <summary>
	/// Uses the world position as home. BeActive later replaces it with the position it is given.
	/// </summary>
	private void Awake()
	{
		this.homePosition = base.transform.position;
		this.speed = this.speedNormal;
		this.faceRight = false;
		this.isTrain = false;
	}

	private void FixedUpdate()
	{
		// TrainOnCome sets isTrain, which stops all movement from here on.
		if (!this.isTrain)
		{
			this.ToMove();
		}
	}

	public void ToIdle()
	{
		// Returns early when already idle, so the speed and timer reset happen only on the change
		// to idle.
		if (this.anim.GetBool("IsIdle"))
		{
			return;
		}
		this.anim.SetBool("IsIdle", true);
		this.speed = 0f;
		// Zeroing the countdown makes ToMove choose a new action on the next step.
		this.idleWalkTime = 0f;
		this.moveX = 0f;
		this.moveY = 0f;
	}

	private void ToRun()
	{
		this.anim.SetBool("IsIdle", false);
		this.speed = this.speedNormal;
		// Below 20 units from home the heading points away from home at speedNormal. At 20 or more
		// it points back at speedDanger. For example, 5 units right of home gives moveX 1, while
		// 25 units right gives moveX -1.6.
		UnityEngine.Vector3 heading = base.transform.localPosition - this.homePosition;
		if (heading.magnitude >= 20f)
		{
			this.speed = this.speedDanger;
			heading = this.homePosition - base.transform.localPosition;
		}
		UnityEngine.Vector2 velocity = new UnityEngine.Vector2(heading.x, heading.y);
		velocity = velocity.normalized * this.speed;
		this.moveX = velocity.x;
		this.moveY = velocity.y;
	}

	private void DangerWalk()
	{
		this.anim.SetBool("IsIdle", false);
		// Always heads away from home at the danger speed, with no turn back at 20 units.
		UnityEngine.Vector3 heading = base.transform.localPosition - this.homePosition;
		this.speed = this.speedDanger;
		UnityEngine.Vector2 velocity = new UnityEngine.Vector2(heading.x, heading.y);
		velocity = velocity.normalized * this.speed;
		this.moveX = velocity.x;
		this.moveY = velocity.y;
	}

	private void IdleWalk()
	{
		this.anim.SetBool("IsIdle", false);
		this.speed = this.speedNormal;
		// Uses the same heading rule as ToRun. A frog exactly at home has a zero heading, which
		// normalizes to zero, so it does not move.
		UnityEngine.Vector3 heading = base.transform.localPosition - this.homePosition;
		if (heading.magnitude >= 20f)
		{
			this.speed = this.speedDanger;
			heading = this.homePosition - base.transform.localPosition;
		}
		UnityEngine.Vector2 velocity = new UnityEngine.Vector2(heading.x, heading.y);
		velocity = velocity.normalized * this.speed;
		this.moveX = velocity.x;
		this.moveY = velocity.y;
	}

	private void ToMove()
	{
		// A caught frog does not move.
		if (this.isBeCatch)
		{
			return;
		}
		if (this.isPerformance)
		{
			if (this.performanceType != 3)
			{
				base.transform.localPosition = base.transform.localPosition + new UnityEngine.Vector3(this.moveX, this.moveY, 0f) * Time.deltaTime;
			}
		}
		else
		{
			base.transform.localPosition = base.transform.localPosition + new UnityEngine.Vector3(this.moveX, this.moveY, 0f) * Time.deltaTime;
		}
		float magnitude = (base.transform.localPosition - this.homePosition).magnitude;
		// Reaching 10 units while moving stops the frog at once, without waiting for the
		// countdown.
		if (magnitude >= 10f && !this.anim.GetBool("IsIdle"))
		{
			this.ToIdle();
			return;
		}
		// The countdown is measured in physics steps, not seconds.
		this.idleWalkTime -= 1f;
		if (this.idleWalkTime <= 0f)
		{
			if (this.isDanger)
			{
				this.ToRun();
			}
			else if (magnitude >= 10f && this.anim.GetBool("IsIdle"))
			{
				this.IdleWalk();
			}
			else if (magnitude >= 10f && !this.anim.GetBool("IsIdle"))
			{
				this.ToIdle();
			}
			else
			{
				this.IdleWalk();
			}
			this.idleWalkTime = (float)EUnityTools.GetRandomInt(120, 240);
		}
	}

	public void SetFaceRight(bool right)
	{
		// An idle frog keeps its current facing.
		if (this.anim.GetBool("IsIdle"))
		{
			return;
		}
		this.faceRight = right;
		UnityEngine.Vector3 localScale = base.transform.localScale;
		localScale.x = Mathf.Abs(localScale.x);
		if (right)
		{
			localScale.x = -localScale.x;
		}
		base.transform.localScale = localScale;
	}

	public override void SetGone()
	{
		this.MoveStop();
		// The snapshot must be taken before the GameObject is destroyed, which is why FrogHome
		// calls this first.
		s_eff_pop_frog goneFrog = new s_eff_pop_frog
		{
			obj = base.gameObject,
			parent = base.transform.parent.gameObject,
			pos = base.transform.localPosition,
			scale = base.transform.localScale,
			faceRight = this.faceRight,
			miss = false
		};
		// The manager is cleared before saving, and the snapshot is stored under the "_pop_frog"
		// key.
		this.survivalObjectsMgr.Clear();
		this.survivalObjectsMgr.Save<s_eff_pop_frog>(goneFrog, "_pop_frog");
	}

	public override void EnterWater()
	{
		if (base.isInWater)
		{
			return;
		}
		this.isInWater = true;
		this.HideFrog();
	}

	public override void OutWater()
	{
		if (!this.isInWater)
		{
			return;
		}
		this.isInWater = false;
		this.UnHideFrog();
	}

	/// <summary>
	/// An "ItemDanger" trigger stops the frog and returns, so the water check is skipped for that
	/// collider.
	/// </summary>
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "ItemDanger")
		{
			this.ToIdle();
			return;
		}
		if (collider.tag == Tags.Water)
		{
			this.EnterWater();
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		// Uses the same entered-flag rule as FishAI.OnTriggerExit, but always reports the name
		// "Frog" with eat type 1.
		if (this.danger.animalClips.ContainsKey(base.name) && this.danger.animalClips[base.name].isTriggerEnter && (collider.tag == "Body" || collider.tag == "ChasingHead" || collider.tag == "WolfHand" || collider.tag == "Relic" || collider.tag == "DangerTrigger"))
		{
			if (collider.tag == "Body" || collider.tag == "ChasingHead" || collider.tag == "WolfHand" || collider.tag == "DangerTrigger")
			{
				this.danger.animalClips[base.name].isTriggerEnter = false;
			}
			this.danger.AnimalInDangerTrap(false, "Frog", base.transform.position, 1);
			if (this.frogHome != null)
			{
				// Clearing the home's currentFrog restarts FrogHome's spawn countdown, which runs
				// only while no frog is assigned.
				this.frogHome.currentFrog = null;
			}
		}
	}

	public override void BeDanger()
	{
		// For a frog, danger only means stopping.
		this.ToIdle();
	}

	public override void BeDie(int dieType)
	{
		if (this.isDie)
		{
			return;
		}
		this.isDie = true;
		base.BeCatch();
	}

	public override void BeCatch()
	{
		if (this.isDie)
		{
			return;
		}
		this.isDie = true;
		this.speed = this.speedNormal;
		this.moveX = 0f;
		this.moveY = 0f;
		base.BeCatch();
	}

	/// <summary>
	/// Zeroing idleWalkTime makes the first step after activation pick an action.
	/// </summary>
	public override void BeActive(UnityEngine.Vector3 homePos)
	{
		this.speed = this.speedNormal;
		this.homePosition = homePos;
		this.isDanger = false;
		this.isDie = false;
		this.moveX = 0f;
		this.moveY = 0f;
		this.idleWalkTime = 0f;
		this.ShowFrog();
	}

	public void TrainOnCome()
	{
		// From now on FixedUpdate skips ToMove, so the frog stays wherever SetTrainFrogPosition
		// puts it.
		this.isTrain = true;
		if (this.isBeCater)
		{
			this.isBeCater = false;
		}
		this.anim.SetInteger("Action1", 3);
	}

	public override void BeHidden()
	{
	}

	public Animator anim;

	public SpriteRenderer[] spriteRenders;

	private UnityEngine.Vector3 homePosition;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float speed;

	/// <summary>
	/// The danger speed is 1.6 times this, and ToRun and IdleWalk switch to it beyond 20 units from
	/// home.
	/// </summary>
	private float speedNormal = 1f;

	private float speedDanger = 1.6f;

	private bool faceRight;

	public SpriteRenderer frogShadow;

	public UnityEngine.Vector3 stayPosition;

	public bool isTrain;

	private AudioSource audioSource;
}
