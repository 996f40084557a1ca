/*
 * Runs a single on-screen hint label that other code reaches through the static instance. Each
 * show call sets a lifetime, puts in the translated text, resizes the box and starts a height
 * update. Update counts that lifetime down and collapses the box when it runs out. While a follow
 * target is set, Update also keeps the box 50 units below that target inside the main canvas.
 * SetOtherMouse and the show calls share the mouseTran and giveMouseOther fields, so the order of
 * those calls decides whether the box follows anything.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public partial class LookTextManager : MonoBehaviour
{
	private void Awake()
	{
		LookTextManager.instance = this;
	}

	private void Start()
	{
		this.rect = base.GetComponent<RectTransform>();
		this.text = this.textShow.GetComponent<Text>();
		this.Reset();
	}

	private void Update()
	{
		// Collapsing the size to zero and parking the box at y -150 is how the hint is hidden; the
		// object itself stays active.
		if (this.showTime > 0f)
		{
			this.showTime -= Time.deltaTime;
			if (this.showTime <= 0f)
			{
				this.rect.sizeDelta = new Vector2(0f, 0f);
				base.transform.localPosition = new Vector3(0f, -150f, 0f);
			}
		}
		if (this.mouseTran != null)
		{
			Vector2 localPoint;
			// The target's world position is passed as the screen point together with the 2D
			// camera, which gives a point local to the main canvas rect.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(NewMain.instance.canvF.GetComponent<RectTransform>(), this.mouseTran.position, ProjectData.camera2d, out localPoint);
			this.rect.localPosition = new Vector3(localPoint.x, localPoint.y - 50f, 0f);
		}
	}

	public void ResetMouse()
	{
		this.mouseTran = null;
	}

	public void SetOtherMouse(Transform tran)
	{
		this.mouseTran = tran;
		this.giveMouseOther = true;
	}

	public void ShowOtherText(string msg, float time)
	{
		this.mouseTran = null;
		this.LookText(msg, time);
	}

	public void ShowLookText(string msg)
	{
		// After SetOtherMouse, the next ShowLookText or ShowLookTextWithTime drops the follow
		// target instead of taking the controller mouse. It also clears the flag, so only that one
		// call is affected.
		if (this.giveMouseOther)
		{
			this.mouseTran = null;
		}
		else
		{
			this.mouseTran = NewMain.instance.ControllMgr.mouse;
		}
		this.giveMouseOther = false;
		// A lifetime of 0.01 seconds is used up after about one frame, so a hover hint stays up
		// only while this is called every frame.
		this.LookText(msg, 0.01f);
	}

	public void ShowLookTextWithTime(string msg, float time)
	{
		if (this.giveMouseOther)
		{
			this.mouseTran = null;
		}
		else
		{
			this.mouseTran = NewMain.instance.ControllMgr.mouse;
		}
		this.giveMouseOther = false;
		this.LookText(msg, time);
	}

	private void LookText(string msg, float time)
	{
		this.showTime = time;
		this.rect.sizeDelta = new Vector2(100f, 45f);
		this.text.text = ProjectD.Get(msg);
		base.StartCoroutine(this.UpdateContentHeight());
	}

	private void Reset()
	{
		for (int i = 0; i < this.backImages.Length; i++)
		{
			this.backImages[i].gameObject.SetActive(false);
		}
		// The language's image id picks the one background left active, so it must be a valid
		// index into backImages.
		int imageId = LanguageManager.instance.GetImageId();
		this.backImages[imageId].gameObject.SetActive(true);
	}

	public void SayRankingWords(int rank)
	{
		switch (rank)
		{
		case 0:
			this.ShowLookText("提交简历！");
			return;
		case 1:
			this.ShowLookText("这王位我势在必得！");
			return;
		case 2:
			this.ShowLookText("大公司我来啦");
			return;
		case 3:
			this.ShowLookText("嘿大佬，快搬！");
			return;
		case 4:
			this.ShowLookText("oh my god");
			return;
		default:
			return;
		}
	}

	public void LookOtherPeopleText(bool right, string text, float time, Transform target)
	{
		if (right)
		{
			this.rightTextEnity.SetText(text, time, target);
		}
		else
		{
			this.leftTextEnity.SetText(text, time, target);
		}
	}

	public static LookTextManager instance;

	public Image[] backImages;

	public RectTransform backHeightImage;

	public RectTransform textShow;

	private Text text;

	/// <summary>
	/// Seconds left before the hint collapses; Update counts it down only while it is above zero.
	/// </summary>
	public float showTime;

	private RectTransform rect;

	/// <summary>
	/// Transform the hint follows each frame; null leaves the box where it is.
	/// </summary>
	private Transform mouseTran;

	/// <summary>
	/// Set by SetOtherMouse and cleared by the next show call that reads it.
	/// </summary>
	private bool giveMouseOther;

	public LookOtherTextEnity leftTextEnity;

	public LookOtherTextEnity rightTextEnity;
}
