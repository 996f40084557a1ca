/*
 * A BaseAI subclass for a creature that has a Rigidbody, a capsule collider and an audio source.
 * It overrides the base hooks for danger, traps, wolf damage, activation, hiding and water. Unity
 * calls Awake once, FixedUpdate on each physics step, and the collision and trigger methods on
 * contact.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShakeAI : BaseAI
{
	public Rigidbody rigidBody;

	public Vector3 homePosition;

	public float moveX;

	public float moveY;

	private float speed;

	private float speedNormal;

	private float speedFast;

	private bool faceRight;

	private bool isGiveUp;

	private float betTime;

	private int walkType;

	public string wolfName;

	public CapsuleCollider capsuleColl;

	private int damageMax;

	private int damage;

	private float dangeTime;

	public AudioSource audioSource;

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

	public override void BeDanger()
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

	/// <summary>
	/// The body is a single yield break, so a coroutine started from this ends at its first step
	/// and never waits a frame.
	/// </summary>
	private IEnumerator StopAfterHitAnimal()
	{
		yield break;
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

	/// <summary>
	/// Returns false on every call, independent of what the faceRight field holds.
	/// </summary>
	public override bool GetFaceRight()
	{
		return false;
	}

	public override void KillTheDangerAnimal()
	{
	}

	public override float GetDangerAnimalHead()
	{
		return 0f;
	}
}
