/*
 * Animal controller derived from BaseAI. It keeps normal, fast and slow speeds, a walk type, a
 * damage counter with a damageMax cap, a collider and audio. Besides the usual activation, hiding,
 * danger and water hooks, it overrides BaseAI members for trap breaking, wolf damage, killing and
 * entering a danger trap. It also reports its facing and head position back through the base API.
 */
using System.Collections;
using UnityEngine;

public class HemaAI : BaseAI
{
	public Animator anim;

	public Rigidbody rigidBody;

	public Vector3 homePosition;

	public float moveX;

	public float moveY;

	protected float speed;

	protected float speedNormal;

	protected float speedFast;

	protected float speedSlow;

	private bool faceRight;

	protected bool isGiveUp;

	protected float betTime;

	protected int walkType;

	public string wolfName;

	public CapsuleCollider capsuleColl;

	protected int damageMax;

	protected int damage;

	protected float dangeTime;

	public AudioSource audioSource;

	public SpriteRenderer frogShadow;

	public SpriteRenderer[] spriteRenders;

	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	protected void ThinkWhatToDo()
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

	protected void ToMove()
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

	protected void OutOfDanger()
	{
	}

	public override void SetWolfDamage(int amount, Vector3 hitPoint)
	{
	}

	private void HitTheAnimal()
	{
	}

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

	private void ResetSpeed()
	{
	}

	/// <summary>
	/// Returns the stored faceRight flag. GetDangerAnimalHead does not use this flag and works out
	/// the side from the transform rotation instead.
	/// </summary>
	public override bool GetFaceRight()
	{
		return faceRight;
	}

	public override void KillTheDangerAnimal()
	{
	}

	/// <summary>
	/// Gives the x coordinate one unit to one side of the body. If the Y euler angle is at most 100
	/// degrees, the head is taken to be on the +x side, otherwise on the -x side. Example: at x = 5
	/// with yaw 0 it returns 6, and with yaw 180 it returns 4. Unity reports eulerAngles.y in 0 to
	/// 360, so the &gt;= 0 test always passes and only the 100-degree bound decides.
	/// </summary>
	public override float GetDangerAnimalHead()
	{
		float x = base.transform.position.x;
		Quaternion rotation = base.transform.rotation;
		if (rotation.eulerAngles.y >= 0f)
		{
			if (rotation.eulerAngles.y <= 100f)
			{
				return x + 1f;
			}
		}
		return x - 1f;
	}

	public override void AnimalEnterTheDangerTrap(Vector3 targetPos)
	{
	}
}
