/*
 * Extends BaseAI with Unity-style message methods, movement helpers, overrides that include
 * SetWolfDamage, and two sound helpers. Public fields hold the sprite renderers, the shadow
 * renderer, the audio source and the idle and attack clips, next to the movement, timing and
 * damage state that the methods share.
 */
using UnityEngine;

public class SnakeAI : BaseAI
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

	/// <summary>
	/// hitPoint is a world position; amount is the damage.
	/// </summary>
	public override void SetWolfDamage(int amount, Vector3 hitPoint)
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

	private void PlaySnakeIdle()
	{
	}

	private void PlaySnakeAttack()
	{
	}

	/// <summary>
	/// Sets nothing, so damage, damageMax and dangeTime start at 0 and isGiveUp and faceRight at
	/// false.
	/// </summary>
	public SnakeAI()
	{
	}

	public Animator anim;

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

	public SpriteRenderer frogShadow;

	public SpriteRenderer[] spriteRenders;

	public SphereCollider yujingCircle;

	public AudioClip snakeIdle;

	public AudioClip snakeAttack;
}
