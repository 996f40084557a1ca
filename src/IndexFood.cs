/*
 * Builds the food book list. A sushi entry counts as had when the role owns it, when the mastery
 * level reaches its shop level, or when the add-shop prop unlocks its ID. A list saved under the
 * OpenSushi key is reused in its stored order with these flags refreshed; otherwise a fresh list
 * is built with had entries sorted first. Cards are then recreated under grid for each entry still
 * in allSushi.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexFood : BaseIndex
{
	public override void OpenIndex()
	{
		int masteryLevel = GlobalVariables.instance.taskController.GetMasteryLevel();
		List<Wuping> allPlayerWeapons = GlobalVariables.instance.myRole.GetAllPlayerWeapons();
		PropAddInfo addShopPropInfo = GlobalVariables.instance.myRole.GetAddShopPropInfo();
		string key = "OpenSushi";
		List<FoodItem> foodList;
		if (PlayerPrefs.HasKey(key))
		{
			string json = PlayerPrefs.GetString(key);
			foodList = new List<FoodItem>(JsonUtility.FromJson<IndexFoodArray>(json).GetList());
			for (int i = 0; i < foodList.Count; i++)
			{
				GlobalData.WupingDataBase.allSushi.TryGetValue(foodList[i].id, out Wuping wuping);
				if (wuping != null)
				{
					bool have = allPlayerWeapons.Contains(wuping);
					if (!have)
					{
						bool levelUnlocked = masteryLevel >= wuping.shopLevel;
						// An add-shop prop with addType 1 and a matching weaponId counts as
						// unlocked even below the shop level.
						have = (levelUnlocked || (addShopPropInfo != null && addShopPropInfo.addType == 1 && addShopPropInfo.weaponId == wuping.ID));
					}
					// An entry that turns had only gets order 2 in place. An entry that turns not
					// had triggers a re-sort by the orders already stored.
					if (foodList[i].have != have)
					{
						foodList[i].have = have;
						if (have)
						{
							foodList[i].order = 2;
						}
						else
						{
							foodList.Sort((FoodItem a, FoodItem b) => b.order - a.order);
						}
					}
				}
			}
		}
		else
		{
			foodList = new List<FoodItem>();
			foreach (string sushiId in GlobalData.WupingDataBase.allSushi.Keys)
			{
				GlobalData.WupingDataBase.allSushi.TryGetValue(sushiId, out Wuping wuping);
				if (wuping != null)
				{
					bool have = allPlayerWeapons.Contains(wuping);
					if (!have)
					{
						bool levelUnlocked = masteryLevel >= wuping.shopLevel;
						have = (levelUnlocked || (addShopPropInfo != null && addShopPropInfo.addType == 1 && addShopPropInfo.weaponId == wuping.ID));
					}
					FoodItem item = new FoodItem
					{
						id = sushiId,
						have = have,
						order = ((!have) ? 0 : 2)
					};
					foodList.Add(item);
				}
			}
			// Sorting descending by order puts had entries (2) ahead of the others (0): orders [0,
			// 2, 0] sort to [2, 0, 0].
			foodList.Sort((FoodItem a, FoodItem b) => b.order - a.order);
		}
		this.items.ForEach(delegate(IndexFoodItem i)
		{
			UnityEngine.Object.Destroy(i.gameObject);
		});
		this.items.Clear();
		for (int i = 0; i < foodList.Count; i++)
		{
			// Stored ids that are no longer in allSushi are skipped, so the card count can be
			// lower than the list length.
			GlobalData.WupingDataBase.allSushi.TryGetValue(foodList[i].id, out Wuping fw);
			if (fw != null)
			{
				IndexFoodItem indexFoodItem = UnityEngine.Object.Instantiate<IndexFoodItem>(Resources.Load<IndexFoodItem>(this.prefabObj), this.grid);
				this.items.Add(indexFoodItem);
				indexFoodItem.ShowFood(fw);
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
	/// The first call only marks the panel as opened. Later calls, on a language change, rebuild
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

	private string prefabObj = "UI/UI_NewBook/IndexFoodItem";

	public LangTextCls[] langTexts;

	private List<IndexFoodItem> items = new List<IndexFoodItem>();
}
