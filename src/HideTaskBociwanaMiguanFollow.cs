/*
 * A wandering NPC controller, reachable through a static instance. Every second of fixed time it
 * picks a new point at height 170, turns, plays "run" and tweens there at 3 units per second,
 * switching to "idle" on arrival. SetMustTarget halts the wandering and moves the NPC to a given
 * point over 1 s; wandering resumes only after ResetMustTarget.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class HideTaskBociwanaMiguanFollow : MonoBehaviour
{
	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		if (mustGoTarget)
		{
			return;
		}
		timeBetween += Time.fixedDeltaTime;
		if (timeBetween > 1f)
		{
			timeBetween = 0f;
			ChoseTarget();
		}
	}

	private void ToRun()
	{
		if (isIdle)
		{
			isIdle = false;
			anim.Play("run");
		}
	}

	private void ToIdle()
	{
		if (!isIdle)
		{
			isIdle = true;
			anim.Play("idle");
		}
	}

	public void ResetMustTarget()
	{
		mustGoTarget = false;
	}

	public void SetMustTarget(Vector3 mustPos)
	{
		mustGoTarget = true;
		transform.DOKill(false);
		transform.DOLocalMove(mustPos, 1f, false);
	}

	private void ChoseTarget()
	{
		float offset = UnityEngine.Random.Range(3f, 5f);
		float roll = UnityEngine.Random.Range(0f, 1f);
		// A roll in 0.4 to 0.6 keeps its value; above 0.6 it becomes -0.7 and below 0.4 it becomes
		// 1. Example: offset 4 with roll 0.8 gives x = -2.8, and with roll 0.5 gives x = 2.0.
		if (roll > 0.6f)
		{
			roll = -0.7f;
		}
		else if (roll < 0.4f)
		{
			roll = 1f;
		}
		Vector3 nextPos = new Vector3(offset * roll, 170f, 0f);
		// Duration is distance over 3; a move from x 0 to x 4 takes about 1.33 s. That outlasts
		// the 1 s timer, so the next choice cuts it short through DOKill.
		float duration = (targetPos - nextPos).magnitude / 3f;
		// The angle is measured from the x axis to the vector from the new point back to the
		// previous target, and is negated when that vector points down.
		float angle = Vector3.Angle((targetPos - nextPos).normalized, Vector3.right);
		if ((targetPos - nextPos).normalized.y < 0f)
		{
			angle = -angle;
		}
		transform.localEulerAngles = new Vector3(0f, 0f, angle);
		targetPos = nextPos;
		transform.DOKill(false);
		ToRun();
		transform.DOLocalMove(targetPos, duration, false).OnComplete(ToIdle);
	}

	public static HideTaskBociwanaMiguanFollow instance;

	public Animator anim;

	private float timeBetween;

	private Vector3 targetPos;

	private bool isIdle;

	private bool mustGoTarget;
}
