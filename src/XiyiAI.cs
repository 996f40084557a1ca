/*
 * Declares a BaseAI subclass shaped like XieziAI, adding a SphereCollider and a private
 * AudioSource. Every method body is empty, so none of the fields is read or written here.
 */
using UnityEngine;
using UnityEngine.UI;

public class XiyiAI : BaseAI {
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
	/// <summary>
	/// Private, so unlike the public fields it cannot be set from outside this class, and nothing
	/// here assigns it.
	/// </summary>
	private AudioSource audioSource;

	private void Awake() {}

	private void FixedUpdate() {}

	public void ToIdle() {}

	private void ToRun() {}

	private void DangerWalk() {}

	private void IdleWalk() {}

	private void ToMove() {}

	public void SetFaceRight(bool right) {}

	public override void SetGone() {}

	private void OnTriggerEnter(Collider collider) {}

	private void OnTriggerExit(Collider collider) {}

	public override void BeDanger() {}

	public override void BeDie(int dieType) {}

	public override void BeCatch() {}

	public override void BeActive(Vector3 homePos) {}

	public override void BeHidden() {}
}
