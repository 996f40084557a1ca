/*
 * Declares a BaseAI subclass with an animator, a home position, idle-walk timing, speed and facing
 * fields. All of its overrides and event methods have empty bodies, so none of them changes any
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

public class XieziAI : BaseAI {
	public Animator anim;
	public Vector3 homePosition;

	private float idleWalkTime;

	public float moveX;
	public float moveY;
	public float speed;
	private float speedNormal;
	private float speedDanger;
	private bool faceRight;

	private void Awake() {}

	private void FixedUpdate() {}

	public void ToIdle() {}

	private void ToRun() {}

	private void DangerWalk() {}

	private void IdleWalk() {}

	private void ToMove() {}

	public void SetFaceRight(bool right) {}

	/// <summary>
	/// Overrides a BaseAI member and, like the other overrides here, does nothing when called.
	/// </summary>
	public override void SetGone() {}

	private void OnCollisionEnter(Collision collision) {}

	private void OnTriggerEnter(Collider collider) {}

	private void OnTriggerExit(Collider collider) {}

	public override void BeDanger() {}

	public override void BeDie(int dieType) {}

	public override void BeCatch() {}

	public override void BeActive(Vector3 homePos) {}

	public override void BeHidden() {}
}
