/*
 * Extends BaseAI with Unity-style message methods, movement and facing helpers, and overrides of
 * BaseAI's danger, catch, death, activation, hiding and water hooks. All of these share the
 * rigidbody, capsule and sphere collider references and the movement, timing and damage fields
 * declared at the bottom.
 */
using UnityEngine;

public class ShitouyuAI : BaseAI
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

	/// <summary>
	/// Sets nothing, so each private field begins at its C# default: 0 for the numbers, false for
	/// the flags and Vector3.zero for centerPos.
	/// </summary>
	public ShitouyuAI()
	{
	}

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
}
