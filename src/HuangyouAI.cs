/*
 * Animal controller derived from BaseAI, with a field set like the frog controller: Animator, home
 * position, idle-walk timer, normal and danger speeds and a facing flag. It overrides the gone,
 * danger, death, capture, activation and hiding hooks. Unlike the frog, it keeps a SphereCollider
 * reference and has no sprite, shadow or water members.
 */
using UnityEngine;

public class HuangyouAI : BaseAI
{
	public Animator anim;

	public Vector3 homePosition;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float speed;

	private float speedNormal;

	private float speedDanger;

	private bool faceRight;

	public SphereCollider yujingCircle;

	private AudioSource audioSource;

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
}
