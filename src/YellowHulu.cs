/*
 * Yellow gourd whose TryDoing depends on the bag holding 水. Without it, one of four toasts is
 * shown per call, in order at first; with it, the water is spent, input is blocked, StayMeet runs
 * on the gourd and a closing toast appears. ExtraHuluEndShake leads to SpeakMyWords, which runs a
 * StayMeet at the camera-relative offset and ResetMouse; the trigger opens and closes the
 * tryGetTip view as in the other gourds.
 */
using System;
using UnityEngine;

public partial class YellowHulu : BaseHuluWupi
{
	public override void ExtraHuluEndShake()
	{
		this.SpeakMyWords();
	}

	private void SpeakMyWords()
	{
		Vector2 meetPos = new Vector2(0f, 0f);
		meetPos.y = -meetPos.x;
		meetPos.x = meetPos.y;
		meetPos.x = 0.3f * meetPos.x - Camera.main.transform.position.x + base.transform.position.x;
		meetPos.y = 0.3f * meetPos.y - Camera.main.transform.position.y + base.transform.position.y;
		InputManager.GetInstance().SetCurrentInputState(false, false);
		Singleton<GameIn>.Instance.StayMeet(1.5f, 0.2f, meetPos, false, true);
		base.StartCoroutine(this.ResetMouse());
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("people") && Singleton<GameIn>.Instance.showHideButton && !this.touched)
		{
			UIView.PopStaticView("tryGetTip", true, true, null);
			UIView.PushViewToStack("tryGetTip", null, null);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag("people") && Singleton<GameIn>.Instance.showHideButton)
		{
			Singleton<GameIn>.Instance.StopForgetTimer();
			UIView.PopStaticView("tryGetTip", false, false, null);
			InputManager.GetInstance().otherInfoTransform = null;
		}
	}

	public override void TryDoing()
	{
		if (!Singleton<GameIn>.Instance.CheckBagHasThisId(InItemId.水))
		{
			string[] lines = new string[]
			{
				"我就...",
				"我只想先喝口水...",
				"可别拿我出气啊！",
				"被砸到会疼！"
			};
			UIToastView.ShowToast(lines[this.hurtNum]);
			this.hurtNum++;
			if (this.hurtNum > lines.Length - 1)
			{
				this.hurtNum = UnityEngine.Random.Range(0, lines.Length - 1);
			}
		}
		else
		{
			Singleton<GameIn>.Instance.CancleReleseTip();
			this.deepSound.Play();
			Singleton<GameIn>.Instance.CutBagId(InItemId.水);
			InputManager.GetInstance().SetCurrentInputState(false, false);
			Singleton<GameIn>.Instance.StayMeet(0.5f, 1f, base.transform.position, true, false);
			UIToastView.ShowToast("呼，总算渴死了，走开点~");
		}
	}

	private int hurtNum;
}
