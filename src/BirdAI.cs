/*
 * A BaseAI subclass that Unity drives through Awake, Start and FixedUpdate and through 3D trigger
 * enter and exit callbacks. It overrides the BaseAI hooks for danger, death, catching, hiding and
 * receiving an array of fly points, and holds animator, body, shadow and audio references.
 */
using System.Collections;
using UnityEngine;

public class BirdAI : BaseAI
{
	public Animator anim;

	public Vector3[] flyPoints;

	public Transform birdBody;

	public Transform shadowBody;

	public SpriteRenderer shadowSprite;

	private int currentPosId;

	private float idleTime;

	private float birdSpeed;

	private bool flying;

	private bool trainFlyRun;

	private AudioSource audioSource;

	public AudioClip birdNormalClip;

	public AudioClip birdHurtClip;

	public Wuping birdType;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// Unity calls FixedUpdate on the fixed physics timestep, not once per rendered frame.
	/// </summary>
	private void FixedUpdate()
	{
	}

	private void ChangePos()
	{
	}

	public void SetFaceRight(bool right)
	{
	}

	private void SysSpritePos()
	{
	}

	/// <summary>
	/// This takes a Collider, not a Collider2D, so it reacts to 3D trigger volumes only.
	/// </summary>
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

	public override void BeActiveFlyPoint(Vector3[] points)
	{
	}

	public override void BeHidden()
	{
	}

	public void SetTrainFlyRun()
	{
	}

	/// <summary>
	/// Returns an IEnumerator, so it can be run as a coroutine through StartCoroutine.
	/// </summary>
	private IEnumerator SetDisable()
	{
		return null;
	}

	public BirdAI()
	{
	}
}
