/*
 * A green gourd that accepts the gem only from hide-task step 30 on, outside a movie and when not
 * busy; after the shake it shows a localized toast. TryDoing places the gem if the game is busy;
 * otherwise it queues a camera move toward the gourd and shows the same toast.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GreenHulu : BaseHuluWupi
{
	public override void ExtraHuluEndShake()
	{
		SpeakMyWords();
	}

	private void SpeakMyWords()
	{
		TestToast.instance.MakeToast(ScriptLocalization.Get("qiangWord"), 3f);
	}

	private IEnumerator ResetMouse()
	{
		// Realtime wait, so the five seconds are not affected by the time scale.
		yield return new WaitForSecondsRealtime(5f);
		// Mouse input comes back only before step 30, and only while this sprite is more than
		// faintly visible (alpha above 0.1).
		if (HideTaskSystem.instance.hideTaskStep < 30 && GetComponent<SpriteRenderer>().color.a > 0.1f)
		{
			InputScript.instance.mouse.enabled = true;
		}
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
			if (HideTaskSystem.instance.hideTaskStep < 30)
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
		if (InputScript.instance.ifInBusy)
		{
			PutBaoshiOn();
		}
		else
		{
			// A 1.5 s camera move to 2 units left of the gourd, at y 0, keeping the camera's own
			// z.
			MovieTemplateManager.instance.AddCommand(OperateCommand.GetMoveOrder(Camera.main.transform, new Vector3(huluObj.localPosition.x - 2f, 0f, Camera.main.transform.localPosition.z), 1.5f, true));
			TestToast.instance.MakeToast(ScriptLocalization.Get("qiangWord"), 3f);
		}
	}

	private IEnumerator WaitSaySuccess()
	{
		yield break;
	}

	public GreenHulu()
	{
	}
}
