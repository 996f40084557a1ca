using UnityEngine;

public partial class HuluShanWupi : BaseWupi
{
	private void Update()
	{
		// Once hiding starts the collect button is forced off every frame, and the object disables
		// itself after about 0.1 s, since hideTime starts at 0.6 and stops at 0.5.
		bool flag = this.startHide;
		if (flag)
		{
			this.caijiBtn.SetActive(false);
			this.hideTime -= Time.deltaTime;
			bool flag2 = this.hideTime < 0.5f;
			if (flag2)
			{
				base.gameObject.SetActive(false);
			}
		}
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// Clears any pending PutAllHuluOn from an earlier show so it cannot fire twice.
		base.CancelInvoke();
		// Status 2 replays the placing of all gourds after 1.5 s; any other status resets the
		// stand to its starting look.
		bool flag = status == 2;
		if (flag)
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
		bool flag = collider.CompareTag("people");
		if (flag)
		{
			this.putBtn.SetActive(true);
			this.caijiBtn.SetActive(true);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		bool flag = collider.CompareTag("people");
		if (flag)
		{
			this.putBtn.SetActive(false);
			this.caijiBtn.SetActive(false);
		}
	}

	public void PutAllHuluOn()
	{
		// Requires the purple gourd in the bag and input to be open; otherwise nothing changes.
		bool flag = !Singleton<GameIn>.Instance.CheckBagHasThisId(InItemId.紫色葫芦);
		if (!flag)
		{
			bool flag2 = !Singleton<GameIn>.Instance.canTouch;
			if (!flag2)
			{
				int num = Singleton<GameIn>.Instance.CheckAllHuluNum();
				// With all four gourds placed, the plain stand sprite is hidden.
				bool flag3 = num == 4;
				if (flag3)
				{
					this.huluShan.SetActive(false);
				}
				this.huluFront.SetActive(true);
				int startIndex;
				// When the count is 0 the loop below never runs, so the 2051 start index is never
				// used as an array offset.
				if (num == 0)
				{
					startIndex = 2051;
				}
				else
				{
					startIndex = 0;
				}
				int num2 = startIndex;
				int num3 = this.windows.Length;
				for (int i = 0; i < num; i++)
				{
					// Marks the first num window slots as placed (2). With num = 3 and start 0,
					// slots 0, 1 and 2 become 2.
					this.windows[i + num2] = 2;
				}
				for (int j = 0; j < num3; j++)
				{
					// Any slot still pending (1) goes back to empty (0), so only placed slots
					// survive the reset.
					bool flag4 = this.windows[j] == 1;
					if (flag4)
					{
						this.windows[j] = 0;
					}
				}
				// The gourds leave the bag only after the windows are updated from their count.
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
		// Pending slots are cleared in the same way as in PutAllHuluOn.
		int num = this.windows.Length;
		for (int i = 0; i < num; i++)
		{
			bool flag = this.windows[i] == 1;
			if (flag)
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
