/*
 * Declares a BaseAI subtype that holds Animator, Rigidbody, CapsuleCollider and AudioSource
 * references with speed, facing, damage and timer fields. It also holds a second collider, the
 * SphereCollider yujingCircle. Besides Unity's Awake, FixedUpdate, collision and trigger enter
 * handlers, it handles trigger exit. It overrides BaseAI's trap, catch, danger, RunAboutCiAndFire,
 * damage, activation, hiding and facing members.
 */
using System.Collections;
using Config;
using UnityEngine;

public class MiguanAI : BaseAI
{
	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	private void ThinkWhatToDo()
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

	private void ToMove()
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

	private void OnTriggerExit(Collider collider)
	{
	}

	public override void BeCatch()
	{
	}

	public override void BeDanger()
	{
	}

	public override void RunAboutCiAndFire()
	{
	}

	private void OutOfDanger()
	{
	}

	public override void SetWolfDamage(int amount, Vector3 hitPoint)
	{
	}

	private void HitTheAnimal()
	{
	}

	private IEnumerator StopAfterHitAnimal()
	{
		return default(IEnumerator);
	}

	public override void BeActive(Vector3 homePos)
	{
	}

	public override void BeHidden()
	{
	}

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

	public float moveX;

	public float moveY;

	private float speed;

	/// <summary>
	/// Base speed of 2.75. At 5.5, speedFast doubles it.
	/// </summary>
	private float speedNormal = 2.75f;

	private float speedFast = 5.5f;

	private bool faceRight;

	private bool isGiveUp;

	private float betTime;

	private int walkType;

	public string wolfName;

	public CapsuleCollider capsuleColl;

	/// <summary>
	/// The damage field starts at this same cap of 10.
	/// </summary>
	private int damageMax = 10;

	private int damage = 10;

	private float dangeTime;

	public AudioSource audioSource;

	/// <summary>
	/// Kept apart from capsuleColl, giving this subtype a second collider reference next to the
	/// capsule one.
	/// </summary>
	public SphereCollider yujingCircle;
}
