/*
 * A gourd the character hangs from. TryDoing, when the bag holds 红葫芦, spends it, blocks touch and
 * input, plays hungSound, hangs the character on hungTran and calls SpeakMyWords after 2 s. While
 * success is set, Update watches the character once it is left of the camera centre and releases
 * it through ResetHulu if it rises too high near hungTran or moves more than 1.53 units to its
 * right. ResetHulu restores tryBtn, stops the hanging, counts a fall, plays a random fall sound
 * and shifts the gourd.
 */
using System;
using UnityEngine;

public partial class RedHulu : BaseHuluWupi
{
	private new void Update()
	{
		if (this.success)
		{
			if (Singleton<GameIn>.Instance.peopleNowControl.transform.position.x < Camera.main.transform.position.x)
			{
				// The aspect factor multiplies both terms and camera x cancels, so this is
				// |hungTran.x − character.x| × aspect ≤ 10; at an aspect of 1.78 the gap may be up
				// to about 5.6 units.
				if (Math.Abs(((this.hungTran.position.x - Camera.main.transform.position.x) * Camera.main.aspect - (Singleton<GameIn>.Instance.peopleNowControl.transform.position.x - Camera.main.transform.position.x) * Camera.main.aspect)) <= 10f)
				{
					this.CheckPeopleHand();
				}
				if (Singleton<GameIn>.Instance.peopleNowControl.transform.position.x - this.hungTran.position.x > 1.53f)
				{
					this.ResetHulu();
				}
			}
		}
	}

	private void CheckPeopleHand()
	{
		// Both sides carry the 0.8 factor and camera y cancels, so the reset fires when the
		// character is more than 1.13 / 0.8 ≈ 1.41 units above hungTran.
		if ((Singleton<GameIn>.Instance.peopleNowControl.transform.position.y - Camera.main.transform.position.y) * 0.8f > (this.hungTran.position.y - Camera.main.transform.position.y) * 0.8f + 1.13f)
		{
			this.ResetHulu();
		}
	}

	private void ResetHulu()
	{
		// The success guard makes a second call in the same frame, from the hand check and then
		// the distance check, do nothing.
		if (this.success)
		{
			this.success = false;
			this.tryBtn.SetActive(true);
			if (this.hungSound.isPlaying)
			{
				this.hungSound.Stop();
			}
			Singleton<GameIn>.Instance.peopleNowControl.StopHanging(false);
			Singleton<GameIn>.Instance.hasPlayFallTask++;
			// The length check avoids indexing an empty array; null entries are skipped.
			if (this.fallSounds.Length > 0)
			{
				int soundIndex = UnityEngine.Random.Range(0, this.fallSounds.Length);
				if (this.fallSounds[soundIndex])
				{
					this.fallSounds[soundIndex].Play();
				}
			}
			this.initY = base.transform.position.y;
			this.createY = base.transform.position.y;
			this.isThrowing = false;
			Rigidbody body = base.GetComponent<Rigidbody>();
			body.velocity = Vector2.zero;
			this.moveDirection = Vector2.zero;
			this.targetAngle = 0f;
			base.transform.up = new Vector2(0f, 1f);
			// If b minus a were (1, 0, 0), the gourd moves by (0.85, 0.255, 0), then 0.035 more in
			// x.
			base.transform.position += (this.b - this.a + Vector3.up * 0.3f) * 0.85f;
			base.transform.position = new Vector3(base.transform.position.x + 0.035f, base.transform.position.y, base.transform.position.z);
			ShakeBoard.GetInstance().PlayShake();
		}
	}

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
		base.StartCoroutine(this.SpeakAfterWords());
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
		if (Singleton<GameIn>.Instance.CheckBagHasThisId(InItemId.红葫芦))
		{
			Singleton<GameIn>.Instance.CancleReleseTip();
			this.tryBtn.SetActive(false);
			this.deepSound.Play();
			Singleton<GameIn>.Instance.canTouch = false;
			InputManager.GetInstance().SetCurrentInputState(false, false);
			Singleton<GameIn>.Instance.StayMeet(0.5f, 1f, base.transform.position, true, false);
			Singleton<GameIn>.Instance.CutBagId(InItemId.红葫芦);
			this.hungSound.Play();
			Singleton<GameIn>.Instance.peopleNowControl.StartHanging(this.hungTran);
			base.Invoke("SpeakMyWords", 2f);
		}
	}

	public GameObject tryBtn;

	private bool changeBig;

	private bool toUp;

	private bool success;

	public Transform hungTran;

	public AudioSource hungSound;
}
