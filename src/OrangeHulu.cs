/*
 * Orange gourd tied to the bag item 橙葫芦. TryDoing, when that item is held, spends it, blocks touch
 * and input, runs StayMeet on the gourd position, hides tryBtn and calls SpeakMyWords 2 s later;
 * ExtraHuluEndShake calls SpeakMyWords directly. SpeakMyWords blocks input, runs a second StayMeet
 * at the camera-relative offset and starts ResetMouse. The trigger opens the tryGetTip view on
 * entry and closes it on exit.
 */
using UnityEngine;

public partial class OrangeHulu : BaseHuluWupi
{
	public override void ExtraHuluEndShake()
	{
		this.SpeakMyWords();
	}

	private void SpeakMyWords()
	{
		// The meetPos starts at zero, so the swap lines keep it at zero and the result is just the
		// gourd position minus the camera position. For example, a gourd at x 5 with the camera at
		// x 3 gives x 2.
		Vector2 meetPos = new Vector2(0f, 0f);
		meetPos.y = -meetPos.x;
		meetPos.x = meetPos.y;
		meetPos.x = 0.3f * meetPos.x - Camera.main.transform.position.x + base.transform.position.x;
		meetPos.y = 0.3f * meetPos.y - Camera.main.transform.position.y + base.transform.position.y;
		// Writes the offset to the Unity console at error level, followed by a marker string.
		Debug.LogError(string.Concat(new object[]
		{
			meetPos.x,
			",",
			meetPos.y,
			"uuuuuuuuuuuuuuuuuuuuuu"
		}));
		InputManager.GetInstance().SetCurrentInputState(false, false);
		Singleton<GameIn>.Instance.StayMeet(1.5f, 0.2f, meetPos, false, true);
		base.StartCoroutine(this.ResetMouse());
	}

	private void OnTriggerEnter(Collider collider)
	{
		// The tip opens only while showHideButton is set and touched is false; exit closes it
		// whenever showHideButton is set, without checking touched.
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
		if (Singleton<GameIn>.Instance.CheckBagHasThisId(InItemId.橙葫芦))
		{
			Singleton<GameIn>.Instance.CancleReleseTip();
			this.deepSound.Play();
			Singleton<GameIn>.Instance.peopleIsSmallSignBig = true;
			Singleton<GameIn>.Instance.canTouch = false;
			InputManager.GetInstance().SetCurrentInputState(false, false);
			Singleton<GameIn>.Instance.StayMeet(0.5f, 1f, base.transform.position, true, false);
			Singleton<GameIn>.Instance.CutBagId(InItemId.橙葫芦);
			this.tryBtn.SetActive(false);
			// Invoke finds SpeakMyWords by name, so renaming that method would silently drop this
			// delayed call.
			base.Invoke("SpeakMyWords", 2f);
			Singleton<GameIn>.Instance.ShowSmallSign();
		}
	}
}
