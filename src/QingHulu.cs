using UnityEngine;

public partial class QingHulu : BaseHuluWupi
{
	public override void ExtraHuluEndShake()
	{
		this.SpeakMyWords();
	}

	private void SpeakMyWords()
	{
		// As in the other gourds, the vector reduces to the gourd position minus the camera
		// position.
		Vector2 vector = new Vector2(0f, 0f);
		vector.y = -vector.x;
		vector.x = vector.y;
		vector.x = 0.3f * vector.x - Camera.main.transform.position.x + base.transform.position.x;
		vector.y = 0.3f * vector.y - Camera.main.transform.position.y + base.transform.position.y;
		InputManager.GetInstance().SetCurrentInputState(false, false);
		Singleton<GameIn>.Instance.StayMeet(1.5f, 0.2f, vector, false, true);
		// WaitSuccess runs next to ResetMouse, and it is the only extra step this gourd has over
		// the orange one.
		base.StartCoroutine(this.WaitSuccess());
		base.StartCoroutine(this.ResetMouse());
	}

	private void OnTriggerEnter(Collider collider)
	{
		// The tip opens only when hidden buttons are on and the gourd has not been touched.
		bool flag = collider.CompareTag("people") && Singleton<GameIn>.Instance.showHideButton && !this.touched;
		if (flag)
		{
			UIView.PopStaticView("tryGetTip", true, true, null);
			UIView.PushViewToStack("tryGetTip", null, null);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		bool flag = collider.CompareTag("people") && Singleton<GameIn>.Instance.showHideButton;
		// Exit closes the tip and clears the input target even after the gourd was touched.
		if (flag)
		{
			Singleton<GameIn>.Instance.StopForgetTimer();
			UIView.PopStaticView("tryGetTip", false, false, null);
			InputManager.GetInstance().otherInfoTransform = null;
		}
	}

	private bool nowSuccess;
}
