/*
 * A BaseAI subclass that Unity drives through Awake, FixedUpdate, collision contact and trigger
 * callbacks. It overrides the widest set of BaseAI hooks here, covering trap breaking, damage at a
 * hit point, entering and leaving water, facing queries and the danger-trap calls. It keeps a
 * Rigidbody, a capsule collider, a shadow sprite, an array of sprite renderers and integer damage
 * counters.
 */
using System.Collections;
using UnityEngine;

public class DaeyuAI : BaseAI
{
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

	/// <summary>
	/// Private, so unlike the public fields above it is not exposed in the Inspector.
	/// </summary>
	private int damageMax;

	private int damage;

	private float dangeTime;

	public AudioSource audioSource;

	public SpriteRenderer frogShadow;

	public SpriteRenderer[] spriteRenders;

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

	/// <summary>
	/// OnCollisionEnter fires on solid, non-trigger contact, while OnTriggerEnter below fires on
	/// trigger overlap, so both kinds of contact reach this class.
	/// </summary>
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

	/// <summary>
	/// Takes the damage amount together with the world-space point that was hit.
	/// </summary>
	public override void SetWolfDamage(int amount, Vector3 hitPoint)
	{
	}

	private void HitTheAnimal()
	{
	}

	/// <summary>
	/// Returns an IEnumerator, so it can be run as a coroutine through StartCoroutine.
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

	public DaeyuAI()
	{
	}
}
