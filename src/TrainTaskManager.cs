/*
 * Runs the tip panel. ShowText sizes the backing by message length and hides it after eight
 * seconds, and ShowTipImage1 and ShowTipImage2 swap the text backing for a tall image panel.
 * Update eases backRect's height toward 130 over two seconds while isShow is set, and back down
 * when it clears. Every show and hide path first calls RealHideImage to restore the text backing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TrainTaskManager : MonoBehaviour
{
	private void Awake()
	{
		TrainTaskManager.instance = this;
	}

	private void Update()
	{
		if (this.isShow)
		{
			// time moves toward 2 while showing and toward 0 otherwise, one unit per second, so
			// the Lerp factor time/2 stays within 0–1.
			this.time = Mathf.Min(this.time + Time.deltaTime, 2f);
		}
		else
		{
			this.time = Mathf.Max(this.time - Time.deltaTime, 0f);
		}
		// This runs every frame and overrides the heights that ShowText sets. After one second of
		// showing with toUp off, the height is Lerp(87,130,0.5)=108.5, and the text lifts to 20
		// only at the full 130.
		if (this.toUp)
		{
			float height = Mathf.Lerp(86f, 130f, this.time / 2f);
			this.backRect.sizeDelta = new Vector2(this.backRect.sizeDelta.x, height);
		}
		else
		{
			float height = Mathf.Lerp(87f, 130f, this.time / 2f);
			this.backRect.sizeDelta = new Vector2(this.backRect.sizeDelta.x, height);
			if (height < 130f)
			{
				this.textTran.localPosition = new Vector3(this.textTran.localPosition.x, 0f, this.textTran.localPosition.z);
			}
			else
			{
				this.textTran.localPosition = new Vector3(this.textTran.localPosition.x, 20f, this.textTran.localPosition.z);
			}
		}
	}

	public void ShowText(string msg)
	{
		if (msg == null)
		{
			this.RealHideImage();
			// The string name matches the StartCoroutine call below, so a pending eight-second
			// hide is cancelled. A null message just hides the panel.
			base.StopCoroutine("LazyShowText");
			base.gameObject.SetActive(false);
			return;
		}
		this.RealHideImage();
		base.StopCoroutine("LazyShowText");
		base.gameObject.SetActive(false);
		this.text.text = msg;
		base.gameObject.SetActive(true);
		// A message of 266 or more characters (266·1.88 ≈ 500) widens the backing to its length ×
		// 1.88 and lifts the text. Shorter ones keep the current width.
		if ((float)msg.Length * 1.88f >= 500f)
		{
			this.backRect.sizeDelta = new Vector2((float)msg.Length * 1.88f, 130f);
			this.text.rectTransform.sizeDelta = new Vector2(500f, 23f);
			this.textTran.localPosition = new Vector3(this.textTran.localPosition.x, 20f, this.textTran.localPosition.z);
		}
		else
		{
			this.backRect.sizeDelta = new Vector2(this.backRect.sizeDelta.x, 87f);
			this.text.rectTransform.sizeDelta = new Vector2(500f, 62f);
			this.textTran.localPosition = new Vector3(this.textTran.localPosition.x, -50f, this.textTran.localPosition.z);
		}
		this.text.text = msg;
		this.isShow = true;
		base.StartCoroutine("LazyShowText");
	}

	private IEnumerator LazyShowText()
	{
		yield return new WaitForSeconds(8f);
		this.HideText();
		yield break;
	}

	public void HideText()
	{
		this.RealHideImage();
		this.isShow = false;
		base.gameObject.SetActive(false);
	}

	public void ShowTipImage1()
	{
		this.RealHideImage();
		// Only this image sets startShowImage, so only hiding it clears the PICTURE_BOOK task.
		this.startShowImage = true;
		this.backImage.gameObject.SetActive(false);
		this.backRect.sizeDelta = new Vector2(360f, 511f);
		this.tipImage1.SetActive(true);
		this.tipImage2.SetActive(false);
		this.isShow = true;
		this.isShowImage = true;
		this.toUp = true;
		base.gameObject.SetActive(true);
	}

	public void ShowTipImage2()
	{
		this.RealHideImage();
		this.backImage.gameObject.SetActive(false);
		this.backRect.sizeDelta = new Vector2(360f, 511f);
		this.tipImage1.SetActive(false);
		this.tipImage2.SetActive(true);
		this.isShow = true;
		this.isShowImage = true;
		this.toUp = true;
		base.gameObject.SetActive(true);
	}

	public void HideTipImage()
	{
		this.RealHideImage();
		this.isShow = false;
		if (this.startShowImage)
		{
			PlayerDataManager.instance.removeTaskEnable(TaskType.PICTURE_BOOK);
			this.startShowImage = false;
		}
		base.gameObject.SetActive(false);
	}

	private void RealHideImage()
	{
		this.backImage.gameObject.SetActive(true);
		this.backRect.sizeDelta = new Vector2(this.backRect.sizeDelta.x, 130f);
		this.tipImage1.SetActive(false);
		this.tipImage2.SetActive(false);
		this.toUp = false;
		this.isShowImage = false;
	}

	public static TrainTaskManager instance;

	public Transform textTran;

	public RectTransform backRect;

	public Image backImage;

	public Text text;

	private float time;

	private bool isShow;

	private bool toUp;

	public GameObject tipImage1;

	public GameObject tipImage2;

	public Image[] images;

	private bool isShowImage;

	private bool startShowImage;
}
