/*
 * Gourd whose TryDoing needs 紫葫芦 in the bag but does not remove it. The first success stops the
 * character's hanging, plays luckeyFansanijiaSounds, shows a fixed toast and sets hasSpeek; later
 * successes play deepSound and show a random one of five lines. ExtraHuluEndShake leads to
 * SpeakMyWords, and the trigger handles the tryGetTip view like the other gourds.
 */
using System;
using UnityEngine;

public partial class ZiHulu : BaseHuluWupi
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
		if (Singleton<GameIn>.Instance.CheckBagHasThisId(InItemId.紫葫芦))
		{
			InputManager.GetInstance().SetCurrentInputState(false, false);
			Singleton<GameIn>.Instance.StayMeet(0.5f, 0.6f, base.transform.position, true, false);
			// hasSpeek is never cleared in this class, so every call after the first takes this
			// branch.
			if (this.hasSpeek)
			{
				this.deepSound.Play();
				string[] lines = new string[]
				{
					"差点就揭开他的用意了！\n其实我根本不知道～",
					"原来灰鼠满脑子在想这些...",
					"我只是做一个帮助顾客发现灰鼠藏东西的葫芦而已........",
					"其实..只是个不能轻易打开的东西",
					"还好没有把..藏在这里的地图交出去"
				};
				// int Random.Range excludes its upper bound, so indices 0 to 4 are each possible.
				UIToastView.ShowToast(lines[UnityEngine.Random.Range(0, lines.Length)]);
			}
			else
			{
				Singleton<GameIn>.Instance.peopleNowControl.StopHanging(true);
				this.luckeyFansanijiaSounds.Play();
				UIToastView.ShowToast("还好没有被发现是空的，这下安心了~");
				this.hasSpeek = true;
			}
		}
	}

	private bool hasSpeek;
}
