/*
 * Drives a creature that walks only along x, one physics step at a time. ThinkWhatToDo rerolls an
 * animator action and walkType every so often, and ToMove then moves the transform only while the
 * animator is in "Emo_Move", switching to the fast speed when walkType is 0 to 2. Collision and
 * trigger callbacks catch frogs, fish and other EmoAI objects that are not in water, lift them and
 * parent them under BindRelic. The BaseAI overrides set the isChasing, isHiding, isInWater and
 * isDanger flags that gate those callbacks. They stop or restart movement by writing speed.
 */
using System;
using Clips;
using UnityEngine;

public partial class EmoAI : BaseAI
{
	/// <summary>
	/// Records the spawn position, caches the Rigidbody and starts at the normal speed. faceRight
	/// is only the flag here: the scale is not flipped until SetFaceRight runs.
	/// </summary>
	private void Awake()
	{
		this.homePosition = base.transform.position;
		this.rigidBody = base.transform.GetComponent<Rigidbody>();
		this.speed = this.speedNormal;
		this.faceRight = false;
	}

	/// <summary>
	/// The decision runs before movement so that ToMove sees a freshly rolled walkType in the same
	/// step. "Move" then gets the absolute horizontal velocity and "Fallen" gets the raw world y.
	/// </summary>
	private void FixedUpdate()
	{
		this.ThinkWhatToDo();
		this.ToMove();
		this.anim.SetFloat("Move", Mathf.Abs(this.moveX));
		this.anim.SetFloat("Fallen", base.transform.position.y);
	}

	private void ThinkWhatToDo()
	{
		if (this.isDie)
		{
			return;
		}
		if (this.isGiveUp)
		{
			return;
		}
		// betTime counts physics steps, not seconds, so the reroll rate depends on the fixed
		// timestep.
		this.betTime -= 1f;
		if (this.betTime <= 0f)
		{
			this.betTime = (float)EUnityTools.GetRandomInt(30, 90);
			// The int overload of Random.Range excludes its upper bound, so "Action" is set to 0
			// or 1.
			this.anim.SetInteger("Action", UnityEngine.Random.Range(0, 2));
			// Only rolls of 0 through 2 make ToMove call ToRun, so most rerolls leave the creature
			// at its current speed.
			this.walkType = EUnityTools.GetRandomInt(0, 100);
		}
	}

	/// <summary>
	/// The creature gives up once. Setting isGiveUp first makes later calls return at once and
	/// stops ThinkWhatToDo from rerolling. In water it returns right after setting the flag, so it
	/// is not halted and no destruction is scheduled.
	/// </summary>
	public override void BrokenTheTrap()
	{
		if (this.isGiveUp)
		{
			return;
		}
		this.isGiveUp = true;
		if (base.isInWater)
		{
			return;
		}
		this.speed = 0f;
		this.moveX = 0f;
		if (this.anim.GetCurrentAnimatorStateInfo(0).IsName("Emo_Move"))
		{
			this.anim.Play("Emo_Idle");
		}
		// Invoke looks up DestroyWolf by name at run time, so renaming that method breaks this
		// call without a compile error.
		base.Invoke("DestroyWolf", 5f);
		this.wolfGodMgr.CancelHitTheAnimal();
		// The phone is hidden only when it lies within 2 world units of this creature.
		if (Vector3.Distance(base.transform.position, base.wolfPhoneObj.transform.position) <= 2f)
		{
			this.wolfPhoneObj.GetComponent<WolfPhone>().PhoneHided();
		}
	}

	/// <summary>
	/// Once the animator leaves "Emo_Move", ToMove keeps moveX at zero, so this stop lasts until
	/// something plays the move state again.
	/// </summary>
	public void ToIdle()
	{
		this.anim.Play("Emo_Idle");
		this.speed = 0f;
		this.moveX = 0f;
	}

	/// <summary>
	/// Leaves moveX unchanged. ToMove rebuilds moveX from the new speed on its next pass.
	/// </summary>
	public void ToWalk()
	{
		this.anim.Play("Emo_Move");
		this.speed = this.speedNormal;
	}

	/// <summary>
	/// ToMove calls this every step while walkType is 0 to 2, so the check on the Gotdog death
	/// animation repeats each step. When that animation is playing, the run ends in idle.
	/// </summary>
	private void ToRun()
	{
		if (this.anim.GetCurrentAnimatorStateInfo(0).IsName("Emo_Move"))
		{
			this.speed = this.speedFast;
		}
		else
		{
			this.ToWalk();
		}
		if (this.gotdogObj == null)
		{
			return;
		}
		if (this.gotdogObj.GetComponent<Gotdog>().gotdogAni.GetCurrentAnimatorStateInfo(0).IsName("Gotdog_Die"))
		{
			this.ToIdle();
		}
	}

	private void ToMove()
	{
		// Movement happens only in the move state, and so does the walkType check.
		if (this.anim.GetCurrentAnimatorStateInfo(0).IsName("Emo_Move"))
		{
			// BeActive sets walkType to 50, which walks at normal speed. AnimalEnterTheDangerTrap
			// sets 0, which runs.
			if (this.walkType >= 0 && this.walkType <= 2)
			{
				this.ToRun();
			}
			// The sign comes from faceRight. For example, speed 3 facing left gives moveX = -3,
			// and x then drops by 3 × deltaTime each step.
			if (this.faceRight)
			{
				this.moveX = this.speed;
			}
			else
			{
				this.moveX = -this.speed;
			}
			// The transform is moved directly, not through the Rigidbody.
			UnityEngine.Vector3 position = base.transform.position;
			position.x += this.moveX * Time.deltaTime;
			base.transform.position = position;
		}
		else
		{
			// Outside the move state moveX is zeroed, so the "Move" animator parameter reads 0.
			this.moveX = 0f;
		}
	}

	/// <summary>
	/// Facing right stores a negative x scale and facing left a positive one. The smoke gets the
	/// opposite sign. Taking Abs first keeps repeated calls with the same value from toggling the
	/// flip.
	/// </summary>
	public void SetFaceRight(bool right)
	{
		this.faceRight = right;
		UnityEngine.Vector3 localScale = base.transform.localScale;
		localScale.x = Mathf.Abs(localScale.x);
		if (right)
		{
			localScale.x = -localScale.x;
		}
		base.transform.localScale = localScale;
		UnityEngine.Vector3 smokeScale = this.smokeObj.transform.localScale;
		if (right)
		{
			smokeScale.x = Mathf.Abs(smokeScale.x);
		}
		else
		{
			smokeScale.x = -Mathf.Abs(smokeScale.x);
		}
		this.smokeObj.transform.localScale = smokeScale;
	}

	private void OnCollisionEnter(Collision collision)
	{
		// Reacts only to objects tagged "Animal" that are not in water.
		if (collision.gameObject.tag == "Animal" && !collision.gameObject.GetComponent<BaseAI>().isInWater)
		{
			// A frog is trapped, lifted 1 to 2 units above this creature's y and parented under
			// BindRelic so that it travels with this object.
			if (collision.gameObject.GetComponent<FrogAI>())
			{
				this.TrapTheAnimal();
				collision.gameObject.GetComponent<FrogAI>().TrapFrog(base.transform.position);
				UnityEngine.Vector3 position = collision.gameObject.transform.position;
				position.y = base.transform.position.y + UnityEngine.Random.Range(1f, 2f);
				collision.gameObject.transform.position = position;
				collision.transform.SetParent(this.BindRelic.transform);
			}
			// The eat type and name are copied from any qualifying animal, frog or not.
			this.eatType = collision.gameObject.GetComponent<BaseAI>().eatType;
			this.eatName = collision.gameObject.GetComponent<BaseAI>().animalName;
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "ItemDanger")
		{
			this.OutOfDanger();
		}
		if (collider.tag == Tags.Water)
		{
			this.EnterWater();
		}
		// Animals are caught only while hiding or chasing. Each component check below is its own
		// if statement, so an object carrying more than one of these AI types goes through each
		// matching branch.
		if (collider.tag == "Animal" && !collider.gameObject.GetComponent<BaseAI>().isInWater && (this.isHiding || this.isChasing))
		{
			this.eatType = collider.GetComponent<BaseAI>().eatType;
			this.eatName = collider.GetComponent<BaseAI>().animalName;
			if (collider.GetComponent<FishAI>())
			{
				this.TrapTheAnimal();
				// The fish dies with its type value plus one, and FishAI.BeDie stores that as the
				// fish's eatType.
				collider.GetComponent<FishAI>().BeDie((int)collider.GetComponent<FishAI>().fishType + 1);
				this.facebookMgr.AddNewThings((int)collider.GetComponent<FishAI>().fishType);
				this.presentMgr.ProduceWupingMoney(base.transform.position, (int)collider.GetComponent<FishAI>().fishType);
				// The int Random.Range(1, 100) yields 1 to 99. A diamondProbability of 10
				// therefore drops a diamond with a 10-in-99 chance, placed 1 unit below the fish.
				if (UnityEngine.Random.Range(1, 100) <= this.wolfGodMgr.diamondProbability)
				{
					UnityEngine.Vector3 position = collider.transform.position;
					position.y -= 1f;
					this.stagePresentMgr.ProduceDiamond(position);
				}
			}
			if (collider.GetComponent<FrogAI>())
			{
				this.TrapTheAnimal();
				collider.GetComponent<FrogAI>().TrapFrog(base.transform.position);
				UnityEngine.Vector3 position = collider.gameObject.transform.position;
				position.y = base.transform.position.y + UnityEngine.Random.Range(1f, 2f);
				collider.gameObject.transform.position = position;
				collider.transform.SetParent(this.BindRelic.transform);
			}
			// Another EmoAI is broken down, lifted and parented here, the same way a frog is.
			if (collider.GetComponent<EmoAI>())
			{
				this.TrapTheAnimal();
				collider.gameObject.GetComponent<BaseAI>().BreakDown();
				UnityEngine.Vector3 position = collider.gameObject.transform.position;
				position.y = base.transform.position.y + UnityEngine.Random.Range(1f, 2f);
				collider.gameObject.transform.position = position;
				collider.transform.SetParent(this.BindRelic.transform);
			}
		}
		// The wolf branch needs hiding or chasing, a pending eat set by AnimalEnterTheDangerTrap,
		// and the wolf controller in its catch state.
		if (collider.tag == Tags.Wolf && (this.isHiding || this.isChasing) && this.isGoingToEat && base.wolfController.status == PlayerStatus.STATE_CATCH)
		{
			this.rake.SetActive(false);
			this.TrapTheAnimal();
		}
	}

	/// <summary>
	/// Runs once until an "ItemDanger" trigger calls OutOfDanger and clears isDanger.
	/// </summary>
	public override void BeDanger()
	{
		if (this.isDanger)
		{
			return;
		}
		this.isDanger = true;
		this.EmoDisappear();
		this.wolfGodMgr.SetAnimalNormal();
	}

	private void OutOfDanger()
	{
		if (!this.isDanger)
		{
			return;
		}
		this.isDanger = false;
	}

	/// <summary>
	/// The hunt god takes the damage on every hit, but the creature stops only when it is hiding.
	/// </summary>
	public override void SetWolfDamage(int amount, UnityEngine.Vector3 hitPoint)
	{
		this.wolfGodMgr.DamageTheHuntGod(amount);
		if (this.isHiding)
		{
			this.HitTheAnimal();
		}
		this.danger.GetComponent<Danger>().HitAnimal(hitPoint, base.transform.position.x);
	}

	private void HitTheAnimal()
	{
		this.speed = 0f;
		this.moveX = 0f;
		this.anim.Play("Emo_Idle");
		// BeActive and EnterWater call StopAllCoroutines, which also cancels this coroutine.
		base.StartCoroutine(this.StopAfterHitAnimal());
	}

	public override void BeActive(UnityEngine.Vector3 homePos)
	{
		if (!this.isChasing)
		{
			this.isChasing = true;
		}
		base.StartCoroutine(this.OnActive());
		this.speed = this.speedNormal;
		this.StopAllCoroutines();
		this.anim.Play("Emo_Move");
		// 50 lies outside the 0 to 2 run range, so the creature walks at normal speed until
		// ThinkWhatToDo rerolls.
		this.walkType = 50;
		this.RecoverColor();
	}

	public override void BeHidden()
	{
		// Clearing both flags stops OnTriggerEnter from catching animals.
		this.isHiding = false;
		this.isChasing = false;
		this.EmoDisappear();
	}

	/// <summary>
	/// The isInWater guard means a second water trigger does nothing.
	/// </summary>
	public override void EnterWater()
	{
		if (this.isInWater)
		{
			return;
		}
		this.isInWater = true;
		this.particleObji.SetActive(true);
		this.smokeObj.SetActive(true);
		this.breakInTowelTrail.Hided(true);
		this.BreakDown();
		// Cancels pending coroutines, such as the one started by HitTheAnimal, before the creature
		// stops chasing.
		this.StopAllCoroutines();
		this.danger.GetComponent<Danger>().EnterWater();
		this.isChasing = false;
		this.isHiding = false;
		this.RecoverColor();
	}

	/// <summary>
	/// Restores the visuals, halts in idle, resets the state to Normal and calls UnHideEmo by name
	/// after 2.5 s.
	/// </summary>
	public override void OutWater()
	{
		if (!this.isInWater)
		{
			return;
		}
		this.isInWater = false;
		this.particleObji.SetActive(false);
		this.smokeObj.SetActive(false);
		this.breakInTowelTrail.Hided(false);
		this.moveX = 0f;
		this.speed = 0f;
		this.anim.Play("Emo_Idle");
		this.danger.GetComponent<Danger>().OutWater();
		this.nowState = EmoAI.State.Normal;
		base.Invoke("UnHideEmo", 2.5f);
	}

	public override bool GetFaceRight()
	{
		return this.faceRight;
	}

	/// <summary>
	/// Clears every chase flag, including isGoingToEat, so neither the animal branch nor the wolf
	/// branch of OnTriggerEnter can fire. UnHideEmo follows after 0.5 s.
	/// </summary>
	public override void KillTheDangerAnimal()
	{
		this.isKilltheAnimal = true;
		this.isChasing = false;
		this.isHiding = false;
		this.isGoingToEat = false;
		this.EmoDisappear();
		base.Invoke("UnHideEmo", 0.5f);
	}

	public override float GetDangerAnimalHead()
	{
		// The same constant is returned for every instance.
		return 5f;
	}

	public override void AnimalEnterTheDangerTrap(UnityEngine.Vector3 targetPos)
	{
		// isGoingToEat is the flag the wolf branch of OnTriggerEnter needs. walkType 0 makes
		// ToMove call ToRun on each step.
		this.isGoingToEat = true;
		this.ChangeStateTo(EmoAI.State.Run);
		this.walkType = 0;
		this.anim.Play("Emo_Move");
		// ToMove recomputes moveX from speed on the next step.
		this.moveX = 0f;
	}

	public Animator anim;

	public Rigidbody rigidBody;

	public UnityEngine.Vector3 homePosition;

	public float moveX;

	public float moveY;

	/// <summary>
	/// The only speed that ToMove reads. A value of 0 holds the creature still even in the move
	/// state.
	/// </summary>
	private float speed;

	private float speedNormal;

	private float speedFast;

	private bool faceRight;

	private bool isGiveUp;

	/// <summary>
	/// The number of physics steps until ThinkWhatToDo rerolls the action.
	/// </summary>
	private float betTime;

	/// <summary>
	/// Values 0 to 2 mean run. Any other value means walk.
	/// </summary>
	private int walkType;

	public string wolfName;

	public CapsuleCollider capsuleColl;

	private int damageMax;

	private int damage;

	private float dangeTime;

	public AudioSource audioSource;

	public SpriteRenderer frogShadow;

	public SpriteRenderer[] spriteRenders;
}
