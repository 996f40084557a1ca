/*
 * Declares a BaseAI subtype that keeps an Animator, an array of SpriteRenderers and a separate
 * shadow SpriteRenderer. It overrides the base class's gone, water entry and exit, danger, death,
 * catch, activation and hiding members. Unlike the other two subtypes shown, it holds no Rigidbody
 * field.
 */
using Config;
using UnityEngine;

public class PangxieAI : BaseAI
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

	public override void EnterWater()
	{
	}

	public override void OutWater()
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

	public Animator anim;

	public SpriteRenderer[] spriteRenders;

	private Vector3 homePosition;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float speed;

	private float speedNormal = 2.75f;

	/// <summary>
	/// At 4.75, this danger speed is 2.0 above speedNormal's 2.75.
	/// </summary>
	private float speedDanger = 4.75f;

	private bool faceRight;

	public SpriteRenderer frogShadow;

	/// <summary>
	/// Defaults to a point offset only along z, at -3.7.
	/// </summary>
	public Vector3 stayPosition = new Vector3(0f, 0f, -3.7f);
}
