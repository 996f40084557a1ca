/*
 * Gourd that, on ExtraHuluEndShake, blocks input, runs StayMeet at its camera-relative offset and
 * starts WaitSuccess and ResetMouse together. Its trigger opens the tryGetTip view on entry when
 * showHideButton is set and touched is false, and on exit stops the forget timer, closes the view
 * and clears otherInfoTransform.
 */
using UnityEngine;

public partial class QingHulu : BaseHuluWupi
{
	public override void ExtraHuluEndShake()
	{
		this.SpeakMyWords();
	}

	private void SpeakMyWords()
	{
		// As in the other gourds, the meetPos reduces to the gourd position minus the camera
		// position.
		Vector2 meetPos = new Vector2(0f, 0f);
		meetPos.y = -meetPos.x;
		meetPos.x = meetPos.y;
		meetPos.x = 0.3f * meetPos.x - Camera.main.transform.position.x + base.transform.position.x;
		meetPos.y = 0.3f * meetPos.y - Camera.main.transform.position.y + base.transform.position.y;
		InputManager.GetInstance().SetCurrentInputState(false, false);
		Singleton<GameIn>.Instance.StayMeet(1.5f, 0.2f, meetPos, false, true);
		// Both coroutines start in the same frame and run independently of each other.
		base.StartCoroutine(this.WaitSuccess());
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

	private bool nowSuccess;
}
