/*
 * Moves a fish in its parent's local x–y plane on each physics step. IdleWalk chooses a velocity,
 * and ToMove applies it and then steers back toward centerPos when the fish is more than 2 units
 * away. Out of danger, the fish alternates between resting and random swims, each swim measured by
 * the horizontal distance it covers. In danger, it heads straight for centerPos at the raised
 * speed. Trigger callbacks report tagged colliders to the shared danger object, keyed by this
 * GameObject's name, and a "FishingTrigger" in water stops the fish and catches it.
 */
using System;
using Clips;
using UnityEngine;

public class FishAI : BaseAI
{
	private void Awake()
	{
		this.centerPos = base.transform.position;
		this.spCollider = base.GetComponent<SphereCollider>();
		this.caCollider = base.GetComponent<CapsuleCollider>();
		// The speed is rolled once per fish, and the danger speed is 10 higher: a roll of 9 gives
		// 19.
		this.speed = (float)EUnityTools.GetRandomInt(8, 12);
		this.speedNormal = this.speed;
		this.speedDanger = this.speed + 10f;
		this.idleWalkTime = (float)EUnityTools.GetRandomInt(120, 180);
		this.faceRight = false;
		// Both branches zero the local y, so every fish starts on its parent's y = 0 line.
		if (this.fishType == Wuping.FISH)
		{
			base.transform.localPosition = new UnityEngine.Vector3(base.transform.localPosition.x, 0f, base.transform.localPosition.z);
		}
		else
		{
			base.transform.localPosition = new UnityEngine.Vector3(base.transform.localPosition.x, 0f, base.transform.localPosition.z);
		}
	}

	private void FixedUpdate()
	{
		this.ToMove();
	}

	private void ToMove()
	{
		// A dead fish, or one held by a fishing trigger, stops moving entirely.
		if (this.isDie)
		{
			return;
		}
		if (this.fishingStopMove)
		{
			return;
		}
		// IdleWalk runs first so that the velocity it picks is applied in this same step.
		this.IdleWalk();
		if (this.isPerformance)
		{
			// In performance type 3 the position is frozen, but IdleWalk still updates the
			// velocity and timers.
			if (this.performanceType != 3)
			{
				base.transform.localPosition = base.transform.localPosition + new UnityEngine.Vector3(this.moveX, this.moveY, 0f) * Time.deltaTime;
			}
		}
		else
		{
			base.transform.localPosition = base.transform.localPosition + new UnityEngine.Vector3(this.moveX, this.moveY, 0f) * Time.deltaTime;
		}
		// While move2Point is set, the centre-distance pull below is skipped.
		if (this.move2Point != null)
		{
			return;
		}
		// Beyond 2 units from centerPos the velocity is replaced with a pull toward it. For a
		// centre 5 units straight left at speed 10, moveX becomes -10 and moveY 0.
		if (Vector2.Distance(new Vector2(base.transform.localPosition.x, base.transform.localPosition.y), new Vector2(this.centerPos.x, this.centerPos.y)) > 2f)
		{
			this.SetFaceRight(this.centerPos.x > base.transform.localPosition.x);
			Vector2 velocity = (new Vector2(this.centerPos.x, this.centerPos.y) - new Vector2(base.transform.localPosition.x, base.transform.localPosition.y)).normalized * this.speed;
			this.moveX = velocity.x;
			this.moveY = velocity.y;
		}
	}

	/// <summary>
	/// fishingStopMove stays set until the fish leaves a FishingTrigger while in water, or BeActive
	/// resets it.
	/// </summary>
	public override void StopMove()
	{
		this.moveX = 0f;
		this.moveY = 0f;
		this.speed = this.speedNormal;
		this.fishingStopMove = true;
	}

	private void IdleWalk()
	{
		// The calm branch switches between resting and swimming based on whether the velocity is
		// zero. The danger branch always steers to the centre.
		if (!this.isDanger)
		{
			if (this.moveX == 0f && this.moveY == 0f)
			{
				// The rest countdown is counted in physics steps and rerolled to 120 to 180 after
				// each swim is chosen.
				this.idleWalkTime -= 1f;
				if (this.idleWalkTime <= 0f)
				{
					this.idleWalkTime = (float)EUnityTools.GetRandomInt(120, 180);
					if (UnityEngine.Random.Range(0, 2) == 0)
					{
						// This heading uses the sign returned by SignX for the zero vector against
						// the current local position. The fish faces that way and swims at 10 to
						// 30 scaled by that sign.
						float signX = Vector3.zero.SignX(base.transform.localPosition);
						this.SetFaceRight(signX > 0f);
						this.moveX = (float)EUnityTools.GetRandomInt(10, 30) * signX;
					}
					else
					{
						this.SetFaceRight(UnityEngine.Random.Range(0, 2) == 0);
						this.moveX = (float)EUnityTools.GetRandomInt(10, 30);
						if (!this.faceRight)
						{
							this.moveX = -this.moveX;
						}
					}
					this.moveY = (float)EUnityTools.GetRandomInt(-30, 30);
				}
			}
			else
			{
				// Zeroing the countdown means that when the swim below turns into a stop, the very
				// next resting step rolls a new swim.
				this.idleWalkTime = 0f;
				// Only horizontal travel uses up the budget. At moveX 20 and a 0.02 s step, each
				// step costs 0.4, so a budget of 5 lasts about 13 steps.
				this.distance -= Mathf.Abs(this.moveX * Time.deltaTime);
				if (this.distance > 0f)
				{
					return;
				}
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.moveX = 0f;
					this.moveY = 0f;
				}
				else
				{
					// The fish turns at random and swims the way it faces.
					this.SetFaceRight((float)EUnityTools.GetRandomInt(0, 100) > 50f);
					float speedX = (float)EUnityTools.GetRandomInt(10, 30);
					if (this.faceRight)
					{
						this.moveX = speedX;
					}
					else
					{
						this.moveX = -speedX;
					}
					this.moveY = (float)EUnityTools.GetRandomInt(-30, 30);
				}
				this.distance = (float)EUnityTools.GetRandomInt(4, 6);
			}
		}
		else
		{
			// A zero offset normalizes to the zero vector, so a fish already at its centre stands
			// still.
			this.SetFaceRight(this.centerPos.x > base.transform.localPosition.x);
			Vector2 velocity = (new Vector2(this.centerPos.x, this.centerPos.y) - new Vector2(base.transform.localPosition.x, base.transform.localPosition.y)).normalized * this.speed;
			this.moveX = velocity.x;
			this.moveY = velocity.y;
		}
	}

	/// <summary>
	/// The sign rule matches EmoAI.SetFaceRight: a negative body x scale when facing right, and
	/// smoke with the opposite sign.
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

	private void OnTriggerEnter(Collider collider)
	{
		// A fishing catch is handled only in water. It calls BaseAI's BeCatch directly, so this
		// class's override, which sets isDie and disables the sphere collider, is skipped. The
		// method returns before any danger report.
		if (collider.tag == "FishingTrigger" && base.isInWater)
		{
			this.StopMove();
			base.BeCatch();
			collider.GetComponent<FishCheck>().CatchFish(this.fishType, this.insideName);
			return;
		}
		// Requires an animalClips entry under this object's name that is not yet marked entered. A
		// "Relic" collider reports but does not set the flag, so repeated Relic entries can report
		// again.
		if (this.danger.animalClips.ContainsKey(base.name) && !this.danger.animalClips[base.name].isTriggerEnter && (collider.tag == "Body" || collider.tag == "ChasingHead" || collider.tag == "WolfHand" || collider.tag == "Relic" || collider.tag == "DangerTrigger"))
		{
			if (collider.tag == "Body" || collider.tag == "ChasingHead" || collider.tag == "WolfHand" || collider.tag == "DangerTrigger")
			{
				this.danger.animalClips[base.name].isTriggerEnter = true;
			}
			// Fish named "Frog" are not reported on entry, though OnTriggerExit still reports
			// their exit.
			if (!(this.insideName == "Frog"))
			{
				this.danger.AnimalInDangerTrap(true, this.insideName, base.transform.position, this.eatType);
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		// Leaving the fishing trigger in water lets ToMove run again.
		if (collider.tag == "FishingTrigger" && base.isInWater && this.fishingStopMove)
		{
			this.fishingStopMove = false;
		}
		if (this.danger.animalClips.ContainsKey(base.name) && this.danger.animalClips[base.name].isTriggerEnter && (collider.tag == "Body" || collider.tag == "ChasingHead" || collider.tag == "WolfHand" || collider.tag == "Relic" || collider.tag == "DangerTrigger"))
		{
			if (collider.tag == "Body" || collider.tag == "ChasingHead" || collider.tag == "WolfHand" || collider.tag == "DangerTrigger")
			{
				this.danger.animalClips[base.name].isTriggerEnter = false;
			}
			this.danger.AnimalInDangerTrap(false, this.insideName, base.transform.position, this.eatType);
		}
	}

	public override void EnterWater()
	{
		if (base.isInWater)
		{
			return;
		}
		base.isInWater = true;
		this.smokeObj.SetActive(true);
		// Only the plain fish type is moved to the "InWater" layer, with the shadow drawn behind
		// the body. The gold type keeps its layers.
		if (this.fishType == Wuping.FISH)
		{
			for (int i = 0; i < this.body.Length; i++)
			{
				this.body[i].sortingLayerName = "InWater";
				this.body[i].sortingOrder = -1;
			}
			this.shadow.sortingLayerName = "InWater";
			this.shadow.sortingOrder = -2;
		}
		this.WarningFishClear();
	}

	public override void OutWater()
	{
		if (!base.isInWater)
		{
			return;
		}
		base.isInWater = false;
		// Leaving water clears the eat type, for example the fishType + 1 that EmoAI passed to
		// BeDie.
		this.eatType = 0;
		this.smokeObj.SetActive(false);
		if (this.fishType == Wuping.FISH)
		{
			for (int i = 0; i < this.body.Length; i++)
			{
				this.body[i].sortingLayerName = "Default";
				this.body[i].sortingOrder = -1;
			}
		}
		else if (this.fishType == Wuping.FISH_GOLD)
		{
			for (int j = 0; j < this.body.Length; j++)
			{
				this.body[j].sortingLayerName = "FishGold";
				this.body[j].sortingOrder = 0;
			}
		}
		// The fish re-centres on the spot where it left the water, so the pull in ToMove and
		// IdleWalk steers toward that spot.
		this.centerPos = base.transform.position;
	}

	/// <summary>
	/// Only raises the speed. IdleWalk's danger branch then steers home at speedDanger until
	/// BeActive or BeHidden clears isDanger.
	/// </summary>
	public override void BeDanger()
	{
		if (this.isDanger)
		{
			return;
		}
		this.isDanger = true;
		this.speed = this.speedDanger;
	}

	/// <summary>
	/// Marks the fish dead and records dieType, then calls BaseAI's BeCatch, so this class's
	/// BeCatch override does not run.
	/// </summary>
	public override void BeDie(int dieType)
	{
		if (this.isDie)
		{
			return;
		}
		this.isDie = true;
		this.eatType = dieType;
		base.BeCatch();
	}

	public override void BeCatch()
	{
		if (this.isDie)
		{
			return;
		}
		this.isDie = true;
		this.moveX = 0f;
		this.moveY = 0f;
		this.distance = 0f;
		this.idleWalkTime = 0f;
		// Only the sphere collider is disabled. The capsule collider stays on.
		this.spCollider.enabled = false;
		base.BeCatch();
	}

	/// <summary>
	/// Readies the fish for reuse: it is re-centred where it stands, all motion and timer fields
	/// are cleared, and colliders and shadow are re-enabled.
	/// </summary>
	public override void BeActive(UnityEngine.Vector3 homePos)
	{
		this.speed = this.speedNormal;
		this.centerPos = base.transform.position;
		this.isDanger = false;
		this.isDie = false;
		this.moveX = 0f;
		this.moveY = 0f;
		this.distance = 0f;
		this.idleWalkTime = 0f;
		this.fishingStopMove = false;
		this.spCollider.enabled = true;
		this.caCollider.enabled = true;
		this.shadow.enabled = true;
		// The gold type returns to its "FishGold" layer only when out of water. In water it keeps
		// whatever layer it already has.
		if (!base.isInWater && this.fishType == Wuping.FISH_GOLD)
		{
			for (int i = 0; i < this.body.Length; i++)
			{
				this.body[i].sortingLayerName = "FishGold";
				this.body[i].sortingOrder = 0;
			}
		}
	}

	public override void BeHidden()
	{
		// Disables collision and the shadow, but leaves moveX and moveY as they are.
		this.spCollider.enabled = false;
		this.caCollider.enabled = false;
		this.shadow.enabled = false;
		if (this.isDanger)
		{
			this.isDanger = false;
		}
	}

	/// <summary>
	/// The anchor point that the pulls in ToMove and IdleWalk steer toward. Awake, OutWater and
	/// BeActive set it.
	/// </summary>
	private UnityEngine.Vector3 centerPos;

	private float speed;

	private float speedNormal;

	private float speedDanger;

	private float dangerTime;

	/// <summary>
	/// Physics steps left before a resting fish picks a new swim.
	/// </summary>
	private float idleWalkTime;

	public float moveX;

	public float moveY;

	/// <summary>
	/// The horizontal distance left in the current swim before IdleWalk chooses to stop or turn.
	/// </summary>
	public float distance;

	private bool faceRight;

	public TweenRotation[] tweenRotations;

	public SpriteRenderer[] body;

	public SpriteRenderer shadow;

	private SphereCollider spCollider;

	private CapsuleCollider caCollider;

	public Wuping fishType;

	public GameObject smokeObj;

	private bool fishingStopMove;

	private bool produceDiamond;
}
