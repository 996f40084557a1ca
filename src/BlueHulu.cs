/*
 * A blue gourd that takes the gem when the player touches it, provided no movie is playing and the
 * game is not busy. After the shake it shows a localized toast. TryDoing disables the gourd's 2D
 * colliders and starts the hide game on the first collider's BlueHuluHideEnity, aiming at a point
 * 2 units left of and 0.6 above the gourd.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public partial class BlueHulu : BaseHuluWupi
{
	public override void ExtraHuluEndShake()
	{
		SpeakMyWords();
	}

	private void SpeakMyWords()
	{
		TestToast.instance.MakeToast(ScriptLocalization.Get("luxinWords"), 3f);
	}

	private IEnumerator WaitHide()
	{
		yield break;
	}

	private IEnumerator ResetMouse()
	{
		yield break;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("people"))
		{
			if (MainControl.movieTime > 0f)
			{
				return;
			}
			if (InputScript.instance.ifInBusy)
			{
				return;
			}
			PutBaoshiOn();
		}
		base.BaseTriggerEnter(collider);
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public override void TryDoing()
	{
		Collider2D[] colliders = huluObj.GetComponentsInChildren<Collider2D>();
		for (int i = 0; i < colliders.Length; i++)
		{
			colliders[i].enabled = false;
		}
		// The hide game's yoyo target is the gourd's local position shifted by (-2, +0.6).
		colliders[0].gameObject.GetComponent<BlueHuluHideEnity>().Init(this, new Vector3(huluObj.localPosition.x - 2f, huluObj.localPosition.y + 0.6f, 0f));
		Debug.Log("AAA");
	}

	public BlueHulu()
	{
	}

	/// <summary>
	/// Its children are the candidate hide positions read by BlueHuluHideEnity.Init.
	/// </summary>
	public Transform lastHideTarget;

	private bool ifHide;

	private string hideObj;
}
