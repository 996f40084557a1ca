/*
 * Manages a spot where gourds are put on. BeShow with status 2 schedules PutAllHuluOn after 1.5 s,
 * and any other status resets the visuals through Init. PutAllHuluOn, when the bag holds 紫色葫芦 and
 * touch is allowed, marks slots in windows as 2, clears slots left at 1, calls RemoveAllHulu and
 * starts EndPutAllHulu; CaijiEndHulu clears the same slots and runs StartQicaiHulu and
 * EndGetQicaiHulu instead. Once startHide is set, Update hides the object.
 */
using UnityEngine;

public partial class HuluShanWupi : BaseWupi
{
	private void Update()
	{
		if (this.startHide)
		{
			this.caijiBtn.SetActive(false);
			// hideTime starts at 0.6 and the object deactivates below 0.5, about 0.1 s after
			// startHide is set; caijiBtn is forced off every frame meanwhile.
			this.hideTime -= Time.deltaTime;
			if (this.hideTime < 0.5f)
			{
				base.gameObject.SetActive(false);
			}
		}
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// CancelInvoke drops any PutAllHuluOn still pending from an earlier show, so it cannot
		// fire after a reshow with another status.
		base.CancelInvoke();
		if (status == 2)
		{
			base.Invoke("PutAllHuluOn", 1.5f);
		}
		else
		{
			this.Init();
		}
	}

	private void Init()
	{
		this.huluShan.SetActive(true);
		this.caijiBtn.SetActive(false);
		this.huluFront.SetActive(false);
		this.putBtn.SetActive(false);
		this.startHide = false;
		this.hideTime = 0.6f;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("people"))
		{
			this.putBtn.SetActive(true);
			this.caijiBtn.SetActive(true);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag("people"))
		{
			this.putBtn.SetActive(false);
			this.caijiBtn.SetActive(false);
		}
	}

	public void PutAllHuluOn()
	{
		if (Singleton<GameIn>.Instance.CheckBagHasThisId(InItemId.紫色葫芦))
		{
			if (Singleton<GameIn>.Instance.canTouch)
			{
				int huluCount = Singleton<GameIn>.Instance.CheckAllHuluNum();
				// A count of exactly 4 hides huluShan; smaller counts leave it shown.
				if (huluCount == 4)
				{
					this.huluShan.SetActive(false);
				}
				this.huluFront.SetActive(true);
				int startIndex;
				// With a count of 0 the marking loop below runs no times, so startIndex is only
				// used when it is 0.
				if (huluCount == 0)
				{
					startIndex = 2051;
				}
				else
				{
					startIndex = 0;
				}
				for (int i = 0; i < huluCount; i++)
				{
					// Marks the first huluCount window slots as placed (2). With huluCount = 3 and
					// start 0, slots 0, 1 and 2 become 2.
					this.windows[i + startIndex] = 2;
				}
				for (int j = 0; j < this.windows.Length; j++)
				{
					if (this.windows[j] == 1)
					{
						this.windows[j] = 0;
					}
				}
				Singleton<GameIn>.Instance.RemoveAllHulu();
				this.put = false;
				Singleton<GameIn>.Instance.canTouch = false;
				base.StartCoroutine(this.EndPutAllHulu());
			}
		}
	}

	public void CaijiEndHulu()
	{
		this.caijiBtn.SetActive(false);
		Singleton<GameIn>.Instance.canTouch = false;
		Singleton<GameIn>.Instance.StartQicaiHulu();
		for (int i = 0; i < this.windows.Length; i++)
		{
			if (this.windows[i] == 1)
			{
				this.windows[i] = 0;
			}
		}
		base.StartCoroutine(this.EndGetQicaiHulu());
	}

	public GameObject huluShan;

	public GameObject qicaiHulu;

	public GameObject huluFront;

	public GameObject putBtn;

	public GameObject caijiBtn;

	public SpriteRenderer[] renders;

	private bool startHide;

	private float hideTime = 0.6f;
}
