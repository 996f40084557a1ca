/*
 * Makes the camera follow the player transform on each physics step by closing a fraction of the
 * gap, scaled by frame time and speed, with a vertical bob added until it settles. shakeY climbs
 * toward shakeYMax, first fast and then slowly, and stops changing once shakeUp is set. After each
 * move the camera is clamped to within 1.25 units of the player horizontally and 1 unit
 * vertically. Awake publishes the component through the static instance.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public partial class CameraMove : MonoBehaviour
{
	private void Awake()
	{
		CameraMove.instance = this;
		this.speed = 0.125f;
		// basePlayer is looked up among the children of the camera's parent, not of the camera
		// itself.
		this.basePlayer = base.transform.parent.GetComponentInChildren<PeoplePlayer>();
	}

	private void FixedUpdate()
	{
		Vector3 gap = new Vector3(this.player.localPosition.x, this.player.localPosition.y, 0f) - new Vector3(base.transform.localPosition.x, base.transform.localPosition.y, 0f);
		if (!this.shakeUp)
		{
			// With shakeYMax 1, values below 0.75 rise 0.15 per step and values from 0.75 up to 1
			// rise 0.02. Reaching the top snaps to shakeYMax and sets shakeUp, which freezes the
			// bob offset.
			if (this.shakeY < this.shakeYMax - 0.25f)
			{
				this.shakeY += 0.15f;
			}
			else if (this.shakeY < this.shakeYMax)
			{
				this.shakeY += 0.02f;
			}
			else
			{
				this.shakeY = this.shakeYMax;
				this.shakeUp = true;
			}
		}
		gap += new Vector3(0f, this.shakeY, 0f);
		// With speed 0.125 and a 0.02 s fixed step, each step closes 0.0025 of the gap.
		base.transform.localPosition += gap * Time.deltaTime * this.speed;
		// For example, a camera 2 units right of the player is set to player.x + 1.25, and the
		// sign keeps it on the same side.
		if (Mathf.Abs(base.transform.localPosition.x - this.player.localPosition.x) > 1.25f)
		{
			float lagX = 1.25f * Math.Sign(base.transform.localPosition.x - this.player.localPosition.x);
			base.transform.localPosition = new Vector3(this.player.localPosition.x + lagX, base.transform.localPosition.y, base.transform.localPosition.z);
		}
		if (Mathf.Abs(base.transform.localPosition.y - this.player.localPosition.y) > 1f)
		{
			float lagY = 1f * Math.Sign(base.transform.localPosition.y - this.player.localPosition.y);
			base.transform.localPosition = new Vector3(base.transform.localPosition.x, this.player.localPosition.y + lagY, base.transform.localPosition.z);
		}
	}

	public void ResetCameraLate()
	{
		base.StartCoroutine(this.CameraShootingReset());
	}

	public void SetOdinTaskStart()
	{
		base.StartCoroutine(this.EndOdingTaskShake());
	}

	public Transform player;

	private float speed;

	private PeoplePlayer basePlayer;

	public bool isShooting;

	public static CameraMove instance;

	private bool shakeDown;

	private float shakeYMax;

	private float shakeYMin;

	private float shakeY;

	private bool shakeUp;
}
