/*
 * Builds the trap and seed book list from two fixed sets: 5 local traps and 26 special traps, with
 * the special traps ranked by mint. An entry counts as had when the role owns it, when the mastery
 * level reaches its shop level, or when the add-shop prop unlocks its ID. A list saved under
 * OpenPlantSeed2 keeps its order: missing traps are appended in rank order, entries outside the
 * sets are dropped, and the had flags are refreshed. Without a saved list, had entries come first.
 * Cards are made only for displayable entries, and Update cycles the bottom tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexPlant : BaseIndex
{
	/// <summary>
	/// tipPlayTime starts at 0, so the first frame already moves on. After that each tip stays 5
	/// seconds, at index tipCount % 3.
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
		List<Wuping> localTrapList = new List<Wuping>
		{
			GlobalData.WupingDataBase.localTrapSnow,
			GlobalData.WupingDataBase.localTrapFire,
			GlobalData.WupingDataBase.localTrapWater,
			GlobalData.WupingDataBase.localTrapWind,
			GlobalData.WupingDataBase.localTrapArrow
		};
		List<Wuping> specialTrapList = new List<Wuping>
		{
			GlobalData.WupingDataBase.trap2_errorDetection,
			GlobalData.WupingDataBase.trap2_speedUp,
			GlobalData.WupingDataBase.trap2_slowDown,
			GlobalData.WupingDataBase.trap2_stun,
			GlobalData.WupingDataBase.specialTrapBanShu,
			GlobalData.WupingDataBase.specialTrapZhili,
			GlobalData.WupingDataBase.specialTrapYingying,
			GlobalData.WupingDataBase.specialTrapHonglou,
			GlobalData.WupingDataBase.spcialTrapTanghulu,
			GlobalData.WupingDataBase.specialTrap_ashcan,
			GlobalData.WupingDataBase.specialTrap_piggy,
			GlobalData.WupingDataBase.specialTrap_trashcan,
			GlobalData.WupingDataBase.specialTrap_extinguisher,
			GlobalData.WupingDataBase.specialTrap_toxic,
			GlobalData.WupingDataBase.specialTrapFanshuzhili,
			GlobalData.WupingDataBase.specialTrapQingping,
			GlobalData.WupingDataBase.DDos_locale,
			GlobalData.WupingDataBase.DDos_shanghai,
			GlobalData.WupingDataBase.DDos_beijing,
			GlobalData.WupingDataBase.DDos_chengdu,
			GlobalData.WupingDataBase.DDos_kunming,
			GlobalData.WupingDataBase.DDos_urumqi,
			GlobalData.WupingDataBase.DDos_harbin,
			GlobalData.WupingDataBase.DDos_lhasa,
			GlobalData.WupingDataBase.DDos_haikou,
			GlobalData.WupingDataBase.DDos_quanguo
		};
		// Special traps are ranked by ascending mint before they get their rank numbers.
		specialTrapList.Sort((Wuping a, Wuping b) => a.mint - b.mint);
		List<WupingOrder> orders = new List<WupingOrder>();
		for (int i = 0; i < localTrapList.Count; i++)
		{
			// The number passed is 8700 plus the position for local traps and 8800 plus the
			// position for special traps. IndexOf returns i unless a Wuping repeats in its list.
			WupingOrder wupingOrder = new WupingOrder(localTrapList[i], 8700 + localTrapList.IndexOf(localTrapList[i]));
			orders.Add(wupingOrder);
		}
		for (int i = 0; i < specialTrapList.Count; i++)
		{
			WupingOrder wupingOrder = new WupingOrder(specialTrapList[i], 8800 + specialTrapList.IndexOf(specialTrapList[i]));
			orders.Add(wupingOrder);
		}
		int masteryLevel = GlobalVariables.instance.taskController.GetMasteryLevel();
		List<Wuping> allPlantWeapons = GlobalVariables.instance.myRole.GetAllPlantWeapons();
		PropAddInfo addShopPropInfo = GlobalVariables.instance.myRole.GetAddShopPropInfo();
		List<SeedItem> seeds;
		string key = "OpenPlantSeed2";
		if (PlayerPrefs.HasKey(key))
		{
			string json = PlayerPrefs.GetString(key);
			seeds = new List<SeedItem>(JsonUtility.FromJson<IndexSeedArray>(json).GetList());
			// Traps from the two sets that the saved list lacks are collected here and appended
			// after the saved entries, in ascending worldOrder.
			List<SeedItem> newSeeds = new List<SeedItem>();
			for (int i = 0; i < orders.Count; i++)
			{
				bool found = false;
				for (int j = 0; j < seeds.Count; j++)
				{
					if (seeds[j].id == orders[i].wp.ID)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					GlobalData.WupingDataBase.allPlantWeaponsDict.TryGetValue(orders[i].wp.ID, out Wuping wp);
					if (wp != null)
					{
						bool have = allPlantWeapons.Contains(wp);
						if (!have)
						{
							bool levelUnlocked = masteryLevel >= wp.shopLevel;
							have = (levelUnlocked || (addShopPropInfo != null && addShopPropInfo.addType == 1 && addShopPropInfo.weaponId == wp.ID));
						}
						SeedItem seedItem = new SeedItem
						{
							id = wp.ID,
							have = have,
							order = ((!have) ? 0 : 2),
							worldOrder = orders[i].worldType
						};
						newSeeds.Add(seedItem);
					}
				}
			}
			newSeeds.Sort((SeedItem a, SeedItem b) => a.worldOrder - b.worldOrder);
			seeds.AddRange(newSeeds);
			// Saved entries whose id is in neither set are removed. The i-- rechecks the slot the
			// next entry slid into: for [A, X, B] with X removed, B is still checked.
			for (int i = 0; i < seeds.Count; i++)
			{
				bool found = false;
				for (int j = 0; j < orders.Count; j++)
				{
					if (orders[j].wp.ID == seeds[i].id)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					seeds.RemoveAt(i);
					i--;
				}
			}
			// This refreshes the had flag of every kept entry. An entry that turns had gets order
			// 2 in place, while one that turns not had triggers a re-sort by the stored orders.
			for (int i = 0; i < seeds.Count; i++)
			{
				GlobalData.WupingDataBase.allPlantWeaponsDict.TryGetValue(seeds[i].id, out Wuping wuping);
				if (wuping != null)
				{
					bool have = allPlantWeapons.Contains(wuping);
					if (!have)
					{
						bool levelUnlocked = masteryLevel >= wuping.shopLevel;
						have = (levelUnlocked || (addShopPropInfo != null && addShopPropInfo.addType == 1 && addShopPropInfo.weaponId == wuping.ID));
					}
					if (seeds[i].have != have)
					{
						seeds[i].have = have;
						if (have)
						{
							seeds[i].order = 2;
						}
						else
						{
							seeds.Sort((SeedItem a, SeedItem b) => b.order - a.order);
						}
					}
				}
			}
		}
		else
		{
			// Without a saved list, entries are put in rank order first, then the descending sort
			// below moves had entries (order 2) ahead of the rest (0). List.Sort is not stable, so
			// the rank order within each group may not be kept.
			orders.Sort((WupingOrder a, WupingOrder b) => a.worldType - b.worldType);
			seeds = new List<SeedItem>();
			for (int i = 0; i < orders.Count; i++)
			{
				bool have = allPlantWeapons.Contains(orders[i].wp);
				if (!have)
				{
					bool levelUnlocked = masteryLevel >= orders[i].wp.shopLevel;
					have = (levelUnlocked || (addShopPropInfo != null && addShopPropInfo.addType == 1 && addShopPropInfo.weaponId == orders[i].wp.ID));
				}
				SeedItem seedItem = new SeedItem
				{
					id = orders[i].wp.ID,
					have = have,
					order = ((!have) ? 0 : 2),
					worldOrder = orders[i].worldType
				};
				seeds.Add(seedItem);
			}
			seeds.Sort((SeedItem a, SeedItem b) => b.order - a.order);
		}
		this.items.ForEach(delegate(IndexPlantItem i)
		{
			UnityEngine.Object.Destroy(i.gameObject);
		});
		this.items.Clear();
		// Resetting tipCount here shows tip 0 on each open.
		this.tipCount = 0;
		this.endTip.text = this.endTipStrs[this.tipCount % 3];
		for (int i = 0; i < seeds.Count; i++)
		{
			GlobalData.WupingDataBase.allPlantWeaponsDict.TryGetValue(seeds[i].id, out Wuping seed);
			// Entries missing from allPlantWeaponsDict, or with canDisplay false, get no card.
			if (seed != null && seed.canDisplay)
			{
				IndexPlantItem indexPlantItem = UnityEngine.Object.Instantiate<IndexPlantItem>(Resources.Load<IndexPlantItem>(this.prefabObj), this.grid);
				this.items.Add(indexPlantItem);
				indexPlantItem.ShowTrap(seed);
			}
		}
		if (GlobalVariables.instance.myRole == null)
		{
			return;
		}
		this.StopCoroutine("LazySelectTop");
		// Restarting by name leaves only one pending scroll-to-top. It waits two frame ends so the
		// new cards are laid out before it scrolls to 1, the top.
		this.StartCoroutine("LazySelectTop");
	}

	private IEnumerator LazySelectTop()
	{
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
	}

	/// <summary>
	/// The first call only marks the panel as opened. A later call, on a language change, rebuilds
	/// the list before Init opens it again.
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

	private string prefabObj = "UI/UI_NewBook/IndexPlantItem";

	public LangTextCls[] langTexts;

	private List<IndexPlantItem> items = new List<IndexPlantItem>();

	private string[] endTipStrs = new string[]
	{
		"",
		"",
		""
	};

	private int tipCount;

	private float tipPlayTime;
}
