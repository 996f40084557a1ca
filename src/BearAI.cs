/*
 * Bear behaviour layered on BaseAI: it overrides the trap, danger, damage, visibility, water and
 * facing hooks, and adds idle, walk, run, move and collision steps. Every method body shown here
 * is empty, so each call does nothing, and the two value-returning overrides give false and zero.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class BearAI : BaseAI
{
	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	protected void ThinkWhatToDo()
	{
	}

	public override void BrokenTheTrap()
	{
	}

	public void ToIdle()
	{
	}

	public void ToWalk()
	{
	}

	private void ToRun()
	{
	}

	protected void ToMove()
	{
	}

	public void SetFaceRight(bool right)
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	public override void BeDanger()
	{
	}

	protected void OutOfDanger()
	{
	}

	public override void SetWolfDamage(int amount, Vector3 hitPoint)
	{
	}

	private void HitTheAnimal()
	{
	}

	/// <summary>
	/// This returns null instead of an iterator object, so there are no steps to run.
	/// </summary>
	private IEnumerator StopAfterHitAnimal()
	{
		return null;
	}

	public override void BeActive(Vector3 homePos)
	{
	}

	public override void BeHidden()
	{
	}

	public override void EnterWater()
	{
	}

	public override void OutWater()
	{
	}

	private void ResetSpeed()
	{
	}

	/// <summary>
	/// This returns false whatever faceRight holds, since the body never reads that field.
	/// </summary>
	public override bool GetFaceRight()
	{
		return default(bool);
	}

	public override void KillTheDangerAnimal()
	{
	}

	public override float GetDangerAnimalHead()
	{
		return default(float);
	}

	public override void AnimalEnterTheDangerTrap(Vector3 targetPos)
	{
	}

	public Animator anim;

	public Rigidbody rigidBody;

	public Vector3 homePosition;

	/// <summary>
	/// These hide BaseAI's moveX and moveY, so BaseAI.MoveTo and EndMoveTo set the inherited fields
	/// rather than these two.
	/// </summary>
	public float moveX;

	public float moveY;

	protected float speed;

	protected float speedNormal;

	protected float speedFast;

	protected float speedSlow;

	private bool faceRight;

	protected bool isGiveUp;

	protected float betTime;

	protected int walkType;

	public string wolfName;

	public CapsuleCollider capsuleColl;

	protected int damageMax;

	protected int damage;

	protected float dangeTime;

	public AudioSource audioSource;

	public SpriteRenderer frogShadow;

	public SpriteRenderer[] spriteRenders;
}
