/*
 * Declares a BaseAI subclass with references to an Animator, a Rigidbody, a CapsuleCollider and an
 * AudioSource, along with movement, facing, damage and timing fields. Every method body is empty,
 * so no field is read or written here. The members that return values give back null, false or 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class WolfAI : BaseAI {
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
	private bool produceDiamond;

	private void Awake() {}

	private void FixedUpdate() {}

	private void ThinkWhatToDo() {}

	public override void BrokenTheTrap() {}

	public void ToIdle() {}

	public void ToWalk() {}

	private void ToRun() {}

	private void ToMove() {}

	public void SetFaceRight(bool right) {}

	private void OnCollisionEnter(Collision collision) {}

	private void OnTriggerEnter(Collider collider) {}

	public override void BeDanger() {}

	private void OutOfDanger() {}

	/// <summary>
	/// Takes a damage amount and a hit point, but leaves damage and damageMax unchanged.
	/// </summary>
	public override void SetWolfDamage(int amount, Vector3 hitPoint) {}

	private void HitTheAnimal() {}

	/// <summary>
	/// Returns null without yielding, so it produces no iterator to step through.
	/// </summary>
	private IEnumerator StopAfterHitAnimal() {
		return null;
	}

	public override void BeActive(Vector3 homePos) {}

	public override void BeHidden() {}

	/// <summary>
	/// Always reports false, whatever faceRight holds, because it returns default(bool).
	/// </summary>
	public override bool GetFaceRight() {
		return default(bool);
	}

	public override void KillTheDangerAnimal() {}

	/// <summary>
	/// Always returns 0, the default float.
	/// </summary>
	public override float GetDangerAnimalHead() {
		return default(float);
	}

	public override void AnimalEnterTheDangerTrap(Vector3 targetPos) {}
}
