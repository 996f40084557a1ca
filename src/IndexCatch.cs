/*
 * Builds the capture book panel from the role's capture records. OpenIndex turns each record into
 * a card under grid: non-net tools show at once, while net-type records get blank cards and their
 * slots are merged into catchMap as flag arrays. ShowContent2 switches to the second tab and fills
 * the last eight cards from catchMap for a fixed list of nets. CloseIndex destroys the cards and
 * clears catchMap, so OpenIndex must run again before ShowContent2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexCatch : BaseIndex
{
	/// <summary>
	/// tipPlayTime starts at 0, so the first frame already moves to the next tip, and after that
	/// each tip stays 5 seconds. For example, tipCount 4 shows endTipStrs[4 % 3], which is
	/// endTipStrs[1].
	/// </summary>
	private void Update()
	{
		if (this.tipPlayTime >= 0f)
		{
			this.tipPlayTime -= Time.deltaTime;
			if (this.tipPlayTime < 0f)
			{
				this.tipCount++;
				this.endTip.text = this.endTipStrs[this.tipCount % 3];
				this.tipPlayTime = 5f;
			}
		}
	}

	public override void OpenIndex()
	{
		this.catchMap.Clear();
		CatchInfoData catchInfoData = new CatchInfoData(GlobalVariables.instance.myRole.handBooks.captures);
		this.tipCount = 0;
		this.endTip.text = this.endTipStrs[this.tipCount % 3];
		this.contentObj1.SetActive(true);
		this.contentObj2.SetActive(false);
		this.hasOpen2 = false;
		this.menuObj1.color = GlobalVariables.instance.catchOpenColor;
		this.menuObj2.color = GlobalVariables.instance.catchCloseColor;
		this.items.ForEach(delegate(IndexCatchItem i)
		{
			UnityEngine.Object.Destroy(i.gameObject);
		});
		this.items.Clear();
		// This scratch list is reused for each new net. ToArray gives catchMap its own array, so
		// the next Clear leaves stored flags alone.
		List<int> catchFlags = new List<int>();
		for (int i = 0; i < catchInfoData.catchItems.Count; i++)
		{
			GlobalData.WupingDataDicOfType.allWeapons.TryGetValue(catchInfoData.catchItems[i].id, out Wuping wuping);
			if (wuping != null)
			{
				// Net-type records get a blank card here. Their flags go into catchMap and are
				// shown only when ShowContent2 runs.
				if (wuping.Types == "捕虫网")
				{
					IndexCatchItem indexCatchItem = UnityEngine.Object.Instantiate<IndexCatchItem>(Resources.Load<IndexCatchItem>(this.prefabObj), this.grid);
					this.items.Add(indexCatchItem);
					if (this.catchMap.ContainsKey(wuping))
					{
						// A later record for the same net only sets flags inside the array made
						// for the first one. With length 4, index 2 sets caught[2] and index 5 is
						// dropped.
						int[] caught = this.catchMap[wuping];
						for (int j = 0; j < catchInfoData.catchItems[i].catchItems.Count; j++)
						{
							int index = catchInfoData.catchItems[i].catchItems[j];
							if (index < caught.Length)
							{
								caught[index] = 1;
							}
						}
					}
					else
					{
						// For the first record of this net, the array is sized to the largest
						// index plus one. Indexes [0, 3] give [1, 0, 0, 1], and an empty list
						// gives [0].
						int maxIndex = 0;
						for (int j = 0; j < catchInfoData.catchItems[i].catchItems.Count; j++)
						{
							if (catchInfoData.catchItems[i].catchItems[j] > maxIndex)
							{
								maxIndex = catchInfoData.catchItems[i].catchItems[j];
							}
						}
						catchFlags.Clear();
						for (int j = 0; j < maxIndex + 1; j++)
						{
							catchFlags.Add(0);
						}
						for (int j = 0; j < catchInfoData.catchItems[i].catchItems.Count; j++)
						{
							catchFlags[catchInfoData.catchItems[i].catchItems[j]] = 1;
						}
						this.catchMap.Add(wuping, catchFlags.ToArray());
					}
				}
				else
				{
					IndexCatchItem indexCatchItem = UnityEngine.Object.Instantiate<IndexCatchItem>(Resources.Load<IndexCatchItem>(this.prefabObj), this.grid);
					this.items.Add(indexCatchItem);
					indexCatchItem.ShowCatch(wuping, catchInfoData.catchItems[i].catchItems.ToArray());
				}
			}
		}
		if (GlobalVariables.instance.myRole == null)
		{
			return;
		}
		this.StopCoroutine("LazySelectTop");
		this.StartCoroutine("LazySelectTop");
	}

	private IEnumerator LazySelectTop()
	{
		// This scrolls only after two frame ends, once the new cards are in the grid. A value of 1
		// is the top of a vertical ScrollRect, and the ScrollRect is left disabled afterwards.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		this.scroRect.verticalNormalizedPosition = 1f;
		this.scroRect.enabled = false;
		yield break;
	}

	public override void CloseIndex()
	{
		for (int i = 0; i < this.items.Count; i++)
		{
			UnityEngine.Object.Destroy(this.items[i].gameObject);
		}
		this.items.Clear();
		this.catchMap.Clear();
	}

	public void ShowContent1()
	{
		this.hasOpen2 = false;
		this.contentObj1.SetActive(true);
		this.contentObj2.SetActive(false);
		this.menuObj1.color = GlobalVariables.instance.catchOpenColor;
		this.menuObj2.color = GlobalVariables.instance.catchCloseColor;
	}

	public void ShowContent2()
	{
		// Repeated clicks on the second tab do nothing until ShowContent1 clears hasOpen2.
		if (this.hasOpen2)
		{
			return;
		}
		this.hasOpen2 = true;
		this.contentObj1.SetActive(false);
		this.contentObj2.SetActive(true);
		this.menuObj1.color = GlobalVariables.instance.catchCloseColor;
		this.menuObj2.color = GlobalVariables.instance.catchOpenColor;
		List<Wuping> nets = new List<Wuping>();
		nets.Add(GlobalData.WupingDataBase.netTrap);
		nets.Add(GlobalData.WupingDataBase.netTrapFly);
		nets.Add(GlobalData.WupingDataBase.snowNet);
		nets.Add(GlobalData.WupingDataBase.fireNet);
		nets.Add(GlobalData.WupingDataBase.waterNet);
		nets.Add(GlobalData.WupingDataBase.tpNet);
		nets.Add(GlobalData.WupingDataBase.empTrap);
		nets.Add(GlobalData.WupingDataBase.wormhole);
		for (int i = 0; i < nets.Count; i++)
		{
			// The eight nets take the last eight cards in creation order: with 20 cards, i = 0
			// uses items[12]. This needs at least eight cards.
			IndexCatchItem indexCatchItem = this.items[this.items.Count - nets.Count + i];
			if (this.catchMap.ContainsKey(nets[i]))
			{
				indexCatchItem.ShowCatch(nets[i], this.catchMap[nets[i]]);
			}
			else
			{
				// A net with no records gets a one-slot array holding 0, so every indicator is
				// hidden.
				indexCatchItem.ShowCatch(nets[i], new int[]
				{
					0
				});
			}
		}
	}

	/// <summary>
	/// The first call only marks the panel as opened, since Init opens it next. A later call on a
	/// language change rebuilds here as well, so OpenIndex runs twice.
	/// </summary>
	public override void ResetLangContext()
	{
		if (this.hasOpen)
		{
			this.OpenIndex();
		}
		else
		{
			this.hasOpen = true;
		}
		for (int i = 0; i < this.langTexts.Length; i++)
		{
			if (this.langTexts[i] != null)
			{
				this.langTexts[i].SetLang();
			}
		}
	}

	public Transform grid;

	public ScrollRect scroRect;

	public Text endTip;

	private string prefabObj = "UI/UI_NewBook/IndexCatchItem";

	public LangTextCls[] langTexts;

	private List<IndexCatchItem> items = new List<IndexCatchItem>();

	private Dictionary<Wuping, int[]> catchMap = new Dictionary<Wuping, int[]>();

	private string[] endTipStrs = new string[]
	{
		"",
		"",
		""
	};

	private int tipCount;

	private float tipPlayTime;

	public Image menuObj1;

	public Image menuObj2;

	public GameObject contentObj1;

	public GameObject contentObj2;

	private bool hasOpen2;
}
