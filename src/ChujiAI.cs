/*
 * A BaseAI subclass that Unity drives through Awake, FixedUpdate and 3D trigger enter and exit
 * callbacks. It keeps separate speed and timing fields, overrides the BaseAI hooks for danger,
 * death, catching and hiding, and receives a home position when activated.
 */
using UnityEngine;

public class ChujiAI : BaseAI
{
	public Animator anim;

	private Vector3 centerPos;

	private float speed;

	private float speedNormal;

	private float speedDanger;

	private float dangerTime;

	private float dangerLastTime;

	private float idleWalkTime;

	public float moveX;

	public float moveY;

	public float distance;

	private bool faceRight;

	public SpriteRenderer shadow;

	/// <summary>
	/// Private fields are not serialized by default, so this collider and the capsule collider
	/// below cannot be assigned in the Inspector.
	/// </summary>
	private SphereCollider spCollider;

	private CapsuleCollider caCollider;

	public Wuping fishType;

	public AudioClip yeyaIdleClip;

	public AudioClip yeyaFlyClip;

	private AudioSource audioSource;

	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	private void ToMove()
	{
	}

	private void IdleWalk()
	{
	}

	public void SetFaceRight(bool right)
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

	/// <summary>
	/// This override receives a home position as a Vector3.
	/// </summary>
	public override void BeActive(Vector3 homePos)
	{
	}

	public override void BeHidden()
	{
	}

	public ChujiAI()
	{
	}
}
