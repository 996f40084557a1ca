/*
 * Animal controller derived from BaseAI. It holds an Animator, sprite renderers, a shadow sprite,
 * a home position and separate normal and danger speeds. It overrides the base hooks for gone,
 * danger, death, capture, activation, hiding and entering or leaving water. Its other entry points
 * are the Unity Awake, FixedUpdate and trigger callbacks, a public position setter and
 * TrainOnCome.
 */
using UnityEngine;

public class FrogHqAI : BaseAI
{
	public Animator anim;

	public SpriteRenderer[] spriteRenders;

	private Vector3 homePosition;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float speed;

	private float speedNormal;

	private float speedDanger;

	private bool faceRight;

	public SpriteRenderer frogShadow;

	public Vector3 stayPosition;

	public bool isTrain;

	private AudioSource audioSource;

	public void SetTrainFrogPosition(Vector3 pos)
	{
	}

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

	public void TrainOnCome()
	{
	}

	public override void BeHidden()
	{
	}
}
