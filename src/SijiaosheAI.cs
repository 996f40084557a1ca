/*
 * Extends BaseAI with an Animator reference, two private speeds and a SetGone override, alongside
 * danger, death, catch, activation and hiding hooks and Unity-style trigger handlers.
 */
using UnityEngine;

public class SijiaosheAI : BaseAI
{
	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	public void ToIdle()
	{
	}

	private void ToRun()
	{
	}

	private void DangerWalk()
	{
	}

	private void IdleWalk()
	{
	}

	private void ToMove()
	{
	}

	public void SetFaceRight(bool right)
	{
	}

	public override void SetGone()
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public override void BeDanger()
	{
	}

	public override void BeDie(int dieType)
	{
	}

	public override void BeCatch()
	{
	}

	public override void BeActive(Vector3 homePos)
	{
	}

	public override void BeHidden()
	{
	}

	/// <summary>
	/// Initializes nothing, so speedNormal and speedDanger start at 0 and faceRight at false.
	/// </summary>
	public SijiaosheAI()
	{
	}

	public Animator anim;

	public Vector3 homePosition;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float speed;

	private float speedNormal;

	private float speedDanger;

	private bool faceRight;
}
