using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every virtual member here but BeCatch has an empty body, so a subclass that does not override
/// one gets a call that does nothing.
/// </summary>
public class BaseAI : MonoBehaviour
{
	public virtual void KillTheDangerAnimal()
	{
	}

	/// <summary>
	/// Returns false unless overridden.
	/// </summary>
	public virtual bool GetFaceRight()
	{
		return default(bool);
	}

	public virtual void BrokenTheTrap()
	{
	}

	public virtual void SetDangerTimeMax(float time, string hTag)
	{
	}

	public virtual void BeDanger()
	{
	}

	public virtual void BeDie(int dieType)
	{
	}

	public virtual void BeCatch()
	{
		this.isCatched = true;
	}

	public virtual void SetGone()
	{
	}

	public virtual void SetHomeTag(string tag, float type)
	{
	}

	public virtual void BeActive(Vector3 homePos)
	{
	}

	public virtual void BeHidden()
	{
	}

	public virtual void SetWolfDamage(int amount, Vector3 hitPoint)
	{
	}

	public virtual void BeActiveFlyPoint(Vector3[] points)
	{
	}

	public virtual void EnterWater()
	{
	}

	public virtual void OutWater()
	{
	}

	/// <summary>
	/// Returns 0 unless overridden.
	/// </summary>
	public virtual float GetDangerAnimalHead()
	{
		return default(float);
	}

	public virtual void StopMove()
	{
	}

	/// <summary>
	/// Returns false unless overridden.
	/// </summary>
	public virtual bool ToolDisappear()
	{
		return default(bool);
	}

	public virtual void ShowAnimalBloodBox()
	{
	}

	public virtual void AnimalEnterTheDangerTrap(Vector3 targetPos)
	{
	}

	/// <summary>
	/// Returns false unless overridden, so an animal that does not override this reports no
	/// aversion.
	/// </summary>
	public virtual bool GetIfHateCiAndFire()
	{
		return default(bool);
	}

	public virtual void RunAboutCiAndFire()
	{
	}

	/// <summary>
	/// Walks to target in the given seconds through moveX and moveY, which are zero again there.
	/// The callers start it in FixedUpdate and take its first step at once, so it ends a step
	/// early: seconds / fixedDeltaTime steps in all, none past the target.
	/// </summary>
	public void MoveTo(Vector3 target, float seconds)
	{
		this.moveX = (target.x - base.transform.position.x) / seconds;
		this.moveY = (target.y - base.transform.position.y) / seconds;
		base.CancelInvoke("EndMoveTo");
		base.Invoke("EndMoveTo", seconds - Time.fixedDeltaTime);
	}

	private void EndMoveTo()
	{
		this.moveX = 0f;
		this.moveY = 0f;
	}

	/// <summary>
	/// The animal breaks down: it stops where it is.
	/// </summary>
	public void BreakDown()
	{
		this.StopMove();
	}

	/// <summary>
	/// A fish that comes into water is no longer warned.
	/// </summary>
	protected void WarningFishClear()
	{
		this.isDanger = false;
	}

	protected void CheckCatchDieType(int dieType, Wuping wp)
	{
	}

	protected void ProduceAnimalShit()
	{
	}

	protected void DangerAnimalChoseTheWay()
	{
	}

	public void RemoveAnimalMap()
	{
	}

	/// <summary>
	/// Always returns 0 as written here; subclasses cannot override it because it is not virtual.
	/// </summary>
	protected int GetExtraDangerDieCount()
	{
		return default(int);
	}

	protected void SetDangerAnimalTrapRunValue(int max)
	{
	}

	public bool isDie;

	public bool ifDanger;

	public string animName;

	public GameObject buttons;

	protected string homeTag;

	protected float wpType;

	public bool followPeople;

	/// <summary>
	/// A list, so the same hash code can appear more than once.
	/// </summary>
	public List<int> lastSeaEnterHashCode;

	protected float dangerTimeMax;

	public bool inDangerTrap;

	public Wuping dieDangerAnimal;

	public int inDangerTrapDamageMax;

	public int inDangerTrapDamageMaxLimit;

	public Dictionary<int, Transform> warmingTrap;

	protected float preMoveX;

	protected float preMoveY;

	protected int dangerBrokenRunValue;

	protected bool hateZhuciFire;

	public bool isAnimalAttack;

	protected bool inWater;

	public bool isDanger
	{
		get { return this.ifDanger; }
		set { this.ifDanger = value; }
	}

	public bool isInWater
	{
		get { return this.inWater; }
		set { this.inWater = value; }
	}

	public string animalName
	{
		get { return this.animName; }
		set { this.animName = value; }
	}

	/// <summary>
	/// The level's Danger.
	/// </summary>
	public Danger danger
	{
		get { return Danger.instance; }
	}

	public enum RunState
	{
		Normal,
		Run
	}

	public RunState state;

	public bool isCatched;

	public float moveX;

	public float moveY;

	public int eatType;

	public string insideName;

	public bool isPerformance;

	public int performanceType;

	public Transform move2Point;

	public PlayerController wolfController;

	public GameObject wolfPhoneObj;
}
