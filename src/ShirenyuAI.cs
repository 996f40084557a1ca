/*
 * A BaseAI subclass for a creature that has a Rigidbody, a capsule collider and a separate sphere
 * collider, yujingCircle. It overrides the base hooks for danger, capture, death, activation,
 * hiding and water. Unity calls Awake, FixedUpdate, the collision callback, and both the enter and
 * exit trigger callbacks.
 */
using UnityEngine;

public class ShirenyuAI : BaseAI
{
	private Vector3 centerPos;

	private float idleWalkTime;

	private float distance;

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

	public SphereCollider yujingCircle;

	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	private void ThinkWhatToDo()
	{
	}

	private void IdleWalk()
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

	/// <summary>
	/// Unity calls this when another collider leaves a trigger on this object, so it is the
	/// counterpart to OnTriggerEnter.
	/// </summary>
	private void OnTriggerExit(Collider collider)
	{
	}

	public override void BeDanger()
	{
	}

	public override void BeCatch()
	{
	}

	private void OutOfDanger()
	{
	}

	public override void BeDie(int dieType)
	{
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
}
