using System.Collections;
using UnityEngine;

public partial class CameraMove
{
	/// <summary>
	/// After a shot the camera follows the player again, a moment later.
	/// </summary>
	private IEnumerator CameraShootingReset()
	{
		yield return new WaitForSeconds(0.5f);
		this.isShooting = false;
	}

	/// <summary>
	/// The Odin task's start lifts the view by a unit (FixedUpdate climbs to it) for two seconds,
	/// then lets it down.
	/// </summary>
	private IEnumerator EndOdingTaskShake()
	{
		this.shakeYMax = 1f;
		this.shakeUp = false;
		yield return new WaitForSeconds(2f);
		this.shakeYMax = 0f;
		this.shakeY = 0f;
	}
}
