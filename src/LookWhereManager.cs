/*
 * Shows a tip box that lists the distinct items the player has found, with a count. Update opens
 * the box by itself once a WuDingPanel in the UI stack reaches its SIZEDOWN state, unless an
 * encounter is playing or the tip is already open. OpenTip rebuilds all rows from the bag each
 * time it opens. frozenTime is set on open and on close and delays CloseTip, so a close request
 * right after an open is dropped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public partial class LookWhereManager : MonoBehaviour
{
	private void Awake()
	{
		LookWhereManager.instance = this;
	}

	private void Start()
	{
		base.StartCoroutine(this.InitCoundFindThing());
	}

	private void Update()
	{
		// frozenTime keeps counting down even during an encounter; in this class it is read only
		// by CloseTip.
		if (this.frozenTime > 0f)
		{
			this.frozenTime -= Time.deltaTime;
		}
		if (EncounterManager.instance.IsPlayingEncounter())
		{
			return;
		}
		if (!this.tipOpen)
		{
			WuDingPanel wuDingPanel = UIManager.instance.IsPanelInStack(PanelType.WUDINGPANEL) as WuDingPanel;
			if (wuDingPanel != null && wuDingPanel.state == WuDingPanel.State.SIZEDOWN)
			{
				this.OpenTip();
			}
		}
	}

	public void OpenTip()
	{
		bool playingEncounter = EncounterManager.instance.IsPlayingEncounter();
		if (this.tipBox.activeSelf)
		{
			return;
		}
		if (playingEncounter)
		{
			return;
		}
		this.tipBox.SetActive(true);
		this.tipOpen = true;
		List<Wuping> myWuping = new List<Wuping>(Singleton<GameDate>.Instance.Bags.Keys);
		HashSet<string> listedNames = new HashSet<string>();
		int foundCount = 0;
		// Object.Destroy takes effect after the current frame, so walking the children by index
		// still reaches every old row.
		for (int i = 0; i < this.itemParent.childCount; i++)
		{
			Object.Destroy(this.itemParent.GetChild(i).gameObject);
		}
		for (int j = 0; j < myWuping.Count; j++)
		{
			// Type 3 and game_ama entries are left out. Every game_win entry shares one fixed list
			// name, so several of them give a single row and add one to the count.
			if (myWuping[j].wuping.type != 3)
			{
				MapWupingData mapData = GameDataManager.instance.GetMapWupingDataByName(myWuping[j].wuping.name);
				if (!(mapData.tag == "game_ama"))
				{
					if (mapData.tag == "game_win")
					{
						if (listedNames.Contains("游戏机"))
						{
							continue;
						}
						listedNames.Add("游戏机");
					}
					else if (listedNames.Contains(mapData.name))
					{
						continue;
					}
					listedNames.Add(mapData.name);
					// The row prefab is loaded from the folder named for the current language.
					GameObject row = Object.Instantiate<GameObject>((GameObject)Resources.Load("prefab/uiprefab/" + NewMain.instance.lvList[ProjectData.languageType] + "/ShowFind"), this.itemParent);
					row.transform.GetComponent<ShowFind>().texts.text = mapData.name;
					foundCount++;
				}
			}
		}
		Text countText = this.itemParent.GetComponent<Text>();
		countText.text = ProjectD.Get("你已经找到：") + foundCount.ToString();
		this.frozenTime = 0.51f;
		AudioManager.instance.Play("popup");
		GuideManager.instance.CloseGuide("getBag");
		GuideManager.instance.ActivePassType("TIPON");
		GuideManager.instance.ActivePassType("TIPS");
		NewMain.instance.HideGuide("就会打开提示");
	}

	public void CloseTipByNoMap()
	{
		if (EncounterManager.instance.IsPlayingEncounter())
		{
			return;
		}
		// Hides the item list before closing; CloseTip turns it back on only when the close
		// actually goes through.
		this.itemParent.gameObject.SetActive(false);
		this.CloseTip();
	}

	public void CloseTip()
	{
		// A close during the freeze is dropped and the freeze restarts at 0.5 seconds, so repeated
		// requests keep pushing it back.
		if (this.frozenTime > 0f)
		{
			this.frozenTime = 0.5f;
			return;
		}
		if (!this.tipBox.activeSelf)
		{
			return;
		}
		this.frozenTime = 0.5f;
		UIManager.instance.TryPopBackCurrent();
		this.itemParent.gameObject.SetActive(true);
		this.tipOpen = false;
		EventSystem.current.SetSelectedGameObject(null);
		this.tipBox.SetActive(false);
	}

	public GameObject tipBox;

	public static LookWhereManager instance;

	public bool tipOpen;

	public Transform itemParent;

	private float frozenTime;
}
