/*
 * Runs the blue gourd's hide game. Init collects up to seven consecutive children of the gourd's
 * lastHideTarget as hide positions, wrapping past the last child, then starts the object yoyoing
 * toward the given point under the "hulupaoGroup" id. Each player contact plays a sound at random
 * volume and teleports the object to a random hide position. From the second contact on, it hands
 * its transform to the gourd and calls TryDoing.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class BlueHuluHideEnity : MonoBehaviour
{
	public void Init(BlueHulu hulu, Vector3 target)
	{
		blueHulu = hulu;
		lastHidePoint = target;
		startOrd = UnityEngine.Random.Range(0, blueHulu.lastHideTarget.childCount);
		// A target with fewer than seven children contributes all of them.
		hideCountLeng = Mathf.Min(7, blueHulu.lastHideTarget.childCount);
		for (int i = 0; i < blueHulu.lastHideTarget.childCount; i++)
		{
			// Wrap example: with 10 children, startOrd 8 and length 7, indices 8 and 9 pass the
			// first test, and indices 0 to 4 pass the second (i < 8 + 7 - 10 = 5), giving seven
			// positions.
			if (i >= startOrd && i < startOrd + hideCountLeng)
			{
				hidePos.Add(blueHulu.lastHideTarget.GetChild(i).localPosition);
			}
			else if (i < startOrd + hideCountLeng - blueHulu.lastHideTarget.childCount)
			{
				hidePos.Add(blueHulu.lastHideTarget.GetChild(i).localPosition);
			}
		}
		StartHide();
	}

	private void StartHide()
	{
		Vector3 localPosition = transform.localPosition;
		count = 0;
		DOTween.To(() => localPosition, delegate(Vector3 x)
		{
			transform.localPosition = x;
		}, lastHidePoint, 0.8f).SetLoops(6, LoopType.Yoyo).SetId("hulupaoGroup");
		willEnd = true;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("people") && willEnd)
		{
			count++;
			blueHuluHideSound.PlayOneShot(blueHuluHideSound.clip, UnityEngine.Random.Range(0.1f, 1f));
			transform.localPosition = hidePos[UnityEngine.Random.Range(0, hidePos.Count)];
			// count is never reset, so every contact after the second calls TryDoing again.
			if (count >= 2)
			{
				blueHulu.hulu = transform;
				blueHulu.TryDoing();
			}
		}
	}

	private Vector3 lastHidePoint;

	private BlueHulu blueHulu;

	private int count;

	private bool willEnd;

	private int startOrd;

	private int hideCountLeng;

	public AudioSource blueHuluHideSound;

	private List<Vector3> hidePos = new List<Vector3>();
}
