using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Token: 0x020002B5 RID: 693
public class BaseTrapWupi : BaseWupi
{
	// Token: 0x040017F7 RID: 6135
	public Wuping trapType;

	// Token: 0x040017F8 RID: 6136
	protected Collider[] colliders;

	// Token: 0x040017F9 RID: 6137
	public SpriteRenderer[] allSprites;

	// Token: 0x040017FA RID: 6138
	public SpriteRenderer shadowSprite;

	// Token: 0x040017FB RID: 6139
	public GameObject trapBefore;

	// Token: 0x040017FC RID: 6140
	public GameObject trapAfter;

	// Token: 0x040017FD RID: 6141
	public GameObject trapBroken;

	// Token: 0x040017FE RID: 6142
	public BoxInput boxInput;

	// Token: 0x040017FF RID: 6143
	public bool inWater;

	// Token: 0x04001800 RID: 6144
	public int catchMax = 3;

	// Token: 0x04001801 RID: 6145
	public SpriteRenderer[] catchInWupings;

	// Token: 0x04001802 RID: 6146
	private bool putFinish;

	// Token: 0x04001803 RID: 6147
	private int lastPutDay;

	// Token: 0x04001804 RID: 6148
	private int checkPutDay = 2;

	// Token: 0x04001805 RID: 6149
	public GameObject giveUpBtn;

	// Token: 0x04001806 RID: 6150
	public GameObject brokenBtn;

	// Token: 0x04001807 RID: 6151
	private Dictionary<Wuping, int> catchThings;

	// Token: 0x04001808 RID: 6152
	private bool hasYouer;

	// Token: 0x04001809 RID: 6153
	public SpriteRenderer seedTrapBack;

	// Token: 0x0400180A RID: 6154
	public SpriteRenderer seedTrapFront;

	// Token: 0x0400180B RID: 6155
	public bool inOutSea;

	// Token: 0x0400180C RID: 6156
	private float trapPutCdTime;

	// Token: 0x0400180D RID: 6157
	private bool firstShowTrapAnimal = true;

	// Token: 0x0400180E RID: 6158
	private bool willShowAnimal;

	// Token: 0x06001841 RID: 6209 RVA: 0x00E6E140 File Offset: 0x00E6E140
	private void Awake()
	{
		// catchThings must exist before Update or a trigger reads it, so it is created here rather
		// than in Start.
		this.catchThings = new Dictionary<Wuping, int>();
		this.seedTrapBack.sprite = this.spriteTexture;
		this.seedTrapFront.sprite = this.spriteTexture;
	}

	// Token: 0x06001842 RID: 6210 RVA: 0x00E6E194 File Offset: 0x00E6E194
	private void Start()
	{
		// Requires a scene object named "CaijiedWupi"; if it is absent, Find returns null and this
		// line throws.
		Transform parent = GameObject.Find("CaijiedWupi").transform;
		base.transform.SetParent(parent);
		// Passing true includes inactive children, so every BaseWupi below this trap is
		// re-enabled, including ones whose objects are hidden.
		BaseWupi[] childWupis = base.transform.GetComponentsInChildren<BaseWupi>(true);
		for (int i = 0; i < childWupis.Length; i++)
		{
			childWupis[i].enabled = true;
		}
	}

	// Token: 0x06001843 RID: 6211 RVA: 0x00E6E250 File Offset: 0x00E6E250
	private void Update()
	{
		// Set to true only when the out-at-sea hide check did not hide this trap; it lets the
		// display branch run even if activeSelf is false.
		bool stayShown = false;
		// An out-at-sea trap hides itself once Daohang reaches daoHangNeedFight or lastDayTime
		// drops to GameOpenManager.lastDayTime. Clearing firstShowTrapAnimal stops the initial
		// catch burst from running later.
		if (this.inOutSea && (Singleton<GameDate>.Instance.Daohang >= GameOpenManager.daoHangNeedFight || Singleton<GameDate>.Instance.lastDayTime <= GameOpenManager.lastDayTime))
		{
			this.firstShowTrapAnimal = false;
			base.gameObject.SetActive(false);
		}
		else
		{
			stayShown = true;
		}
		// Setting z to y makes objects lower on screen sit at a larger z, which gives the 2D depth
		// order.
		Vector3 position = base.transform.position;
		position.z = base.transform.position.y;
		base.transform.position = position;
		// Catching runs only while the trap is shown, the game is playing and the main or building
		// UI is open. Any other state arms willShowAnimal and empties the trap.
		if (this.isShow && (Singleton<GameUI>.Instance.uiState == UIState.UIBuilding || Singleton<GameUI>.Instance.uiState == UIState.UIMain) && Singleton<GameDate>.Instance.isPlaying && (base.gameObject.activeSelf || stayShown))
		{
			// The first time it is shown, the trap fills over several frames. When it returns
			// later, CommInit resets it once instead.
			if (this.firstShowTrapAnimal)
			{
				base.StartCoroutine(this.ShowTrapAnimals());
				this.firstShowTrapAnimal = false;
			}
			else if (this.willShowAnimal)
			{
				this.CommInit();
				this.willShowAnimal = false;
			}
			this.ThinkCatchSomeThing();
			return;
		}
		this.willShowAnimal = true;
		if (this.catchThings.Count != 0)
		{
			this.ClearCatchThing();
		}
	}

	// Token: 0x06001844 RID: 6212 RVA: 0x00E6F684 File Offset: 0x00E6F684
	private bool CommCatchThing(BuildThing trapType, int catchNum, Vector3 trapPos)
	{
		// The player must be within 8 units, and no buttons may be open. One of the trap's getBorn
		// item is then swapped for catchNum of getEnd.
		float range = 8f;
		bool result = false;
		Vector2 trapPoint = trapPos;
		Vector2 playerPoint = default(Vector2);
		playerPoint.x = Singleton<GameDate>.Instance.Player.transform.position.x;
		playerPoint.y = Singleton<GameDate>.Instance.Player.transform.position.y;
		// ContainsKey is checked first so the indexer never throws for an item missing from the
		// bag. A count of zero also blocks the catch.
		if (!this.buttons.activeSelf && Vector2.Distance(trapPoint, playerPoint) < range && Singleton<GameDate>.Instance.Bags.ContainsKey(trapType.getBorn()) && Singleton<GameDate>.Instance.Bags[trapType.getBorn()] > 0)
		{
			Singleton<GameDate>.Instance.changeBag(trapType.getBorn(), -1);
			Singleton<GameDate>.Instance.changeBag(trapType.getEnd(), catchNum);
			result = true;
		}
		return result;
	}

	// Token: 0x06001845 RID: 6213 RVA: 0x00E6FDC8 File Offset: 0x00E6FDC8
	private bool CheckTrapInWrongZone(BuildThing trapType, Vector3 trapPos)
	{
		bool result = false;
		// Only "department_21" is zone-checked: it counts as wrong when the trap's point and the
		// current map disagree about being sea.
		if (trapType.Name == "department_21" && Singleton<SeaManager>.Instance.inSeaMap != Singleton<SeaManager>.Instance.pointInSea(trapPos.x, trapPos.y))
		{
			result = true;
		}
		return result;
	}

	// Token: 0x06001846 RID: 6214 RVA: 0x00E7007C File Offset: 0x00E7007C
	private bool CheckIfNearPeople()
	{
		// A catch needs an active assistant, or the player, within 0.5 units of the trap.
		// Assistants are checked first and the first match returns.
		foreach (AssistantName assistantName in Singleton<GameDate>.Instance.assistantNames)
		{
			Vector2 trapPos = base.transform.position;
			GameObject assistant = Singleton<GameWorld>.Instance.FindAssistantOne(assistantName);
			if (assistant != null && assistant.activeSelf && Vector2.Distance(trapPos, assistant.transform.position) < 0.5f)
			{
				return true;
			}
		}
		Vector2 trapPoint = base.transform.position;
		if (Vector2.Distance(trapPoint, Singleton<GameDate>.Instance.Player.transform.position) < 0.5f)
		{
			return true;
		}
		return false;
	}

	// Token: 0x06001847 RID: 6215 RVA: 0x00E6E368 File Offset: 0x00E6E368
	private void ThinkCatchSomeThing()
	{
		// catchThings holds distinct keys, so catchMax limits different kinds caught, not the
		// total count.
		if (this.catchThings.Count >= this.catchMax)
		{
			return;
		}
		BuildThing thing = Singleton<DbManager>.Instance.GetThing(this.trapType.Name);
		// A water trap only catches while the loaded map matches whether its point is sea.
		if (this.inWater && Singleton<SeaManager>.Instance.inSeaMap != Singleton<SeaManager>.Instance.pointInSea(base.gameObject.transform.position.x, base.gameObject.transform.position.y))
		{
			return;
		}
		if (thing != null && thing.getEnd() != null && !this.CheckTrapInWrongZone(thing, base.gameObject.transform.position) && this.CheckIfNearPeople() && this.CommCatchThing(thing, 1, base.gameObject.transform.position))
		{
			// The catch shows on the HUD's trap strip.
			TrapShowManager.instance.AddAnimal(this.trapType, base.transform.position, new Dictionary<Wuping, int> { { thing.getEnd().Value, 1 } });
			this.ShowThingsInTrap();
		}
	}

	// Token: 0x06001848 RID: 6216 RVA: 0x00E7020C File Offset: 0x00E7020C
	private IEnumerator ShowTrapAnimals()
	{
		// The first yield skips one frame, then one catch attempt runs per frame, catchMax times.
		// With catchMax 3 this is up to 3 attempts over 4 frames.
		yield return null;
		for (int i = 0; i < this.catchMax; i++)
		{
			this.ThinkCatchSomeThing();
			yield return null;
		}
		yield break;
	}

	// Token: 0x06001849 RID: 6217 RVA: 0x00E70278 File Offset: 0x00E70278
	private void BrokenTheTrap()
	{
		// The collider is disabled so the broken trap can no longer be clicked or collected from.
		base.GetComponent<BoxCollider2D>().enabled = false;
		this.trapBefore.SetActive(false);
		this.trapAfter.SetActive(false);
		this.trapBroken.SetActive(true);
		this.ClearCatchThing();
		Singleton<SeaManager>.Instance.HideSeaTrap(this);
	}

	// Token: 0x0600184A RID: 6218 RVA: 0x00E70890 File Offset: 0x00E70890
	private void CommInit()
	{
		base.gameObject.SetActive(true);
		// A fresh dictionary replaces the old one rather than clearing it, because RebuildSaveData
		// may have handed the old instance to the save data.
		this.catchThings = new Dictionary<Wuping, int>();
		this.trapAfter.SetActive(true);
		// On sea maps the collider stays on and the before-sprite is hidden; on land it is the
		// other way round.
		this.inWater = Singleton<SeaManager>.Instance.inSeaMap;
		if (this.inWater)
		{
			base.GetComponent<BoxCollider2D>().enabled = true;
			this.trapBefore.SetActive(false);
		}
		else
		{
			base.GetComponent<BoxCollider2D>().enabled = false;
			this.trapBefore.SetActive(true);
		}
		Singleton<SeaManager>.Instance.ShowSeaTrap(this);
		this.ClearCatchThing();
	}

	// Token: 0x0600184B RID: 6219 RVA: 0x00E70370 File Offset: 0x00E70370
	private void ShowThingsInTrap()
	{
		int slot = 0;
		EncyclopediaInfo encyclopediaInfo = new EncyclopediaInfo();
		List<Wuping> shownKinds = new List<Wuping>();
		// The slot follows dictionary order. More than catchInWupings.Length entries would index
		// past the array, so catchMax must not exceed the slot count.
		foreach (KeyValuePair<Wuping, int> keyValuePair in this.catchThings)
		{
			this.catchInWupings[slot].gameObject.SetActive(true);
			if (!shownKinds.Contains(keyValuePair.Key))
			{
				shownKinds.Add(keyValuePair.Key);
				this.catchInWupings[slot].sprite = encyclopediaInfo.GetSpriteByName(keyValuePair.Key.Name);
			}
			slot++;
		}
	}

	// Token: 0x0600184C RID: 6220 RVA: 0x00E70B30 File Offset: 0x00E70B30
	public override void ReadyToPut()
	{
		base.ReadyToPut();
		this.seedTrapFront.gameObject.SetActive(true);
		this.giveUpBtn.SetActive(false);
		this.brokenBtn.SetActive(false);
		this.trapAfter.SetActive(false);
		// The before-sprite shows only for build distances of exactly 1, 1.5 or 2. Exact float
		// equality depends on those values being returned unrounded.
		if (base.GetBuildDistance() == 1.5f || base.GetBuildDistance() == 1f || base.GetBuildDistance() == 2f)
		{
			this.trapBefore.SetActive(true);
		}
		else
		{
			this.trapBefore.SetActive(false);
		}
	}

	// Token: 0x0600184D RID: 6221 RVA: 0x00E70CE0 File Offset: 0x00E70CE0
	public override void NotToPut()
	{
		base.NotToPut();
		this.seedTrapFront.gameObject.SetActive(false);
		// checkPutDay 1 offers the give-up and broken buttons after a cancelled placement; 2 hides
		// them.
		if (this.checkPutDay == 1)
		{
			this.giveUpBtn.SetActive(true);
			this.brokenBtn.SetActive(true);
		}
		else
		{
			this.giveUpBtn.SetActive(false);
			this.brokenBtn.SetActive(false);
		}
		this.trapAfter.SetActive(true);
		this.trapBefore.SetActive(false);
	}

	// Token: 0x0600184E RID: 6222 RVA: 0x00E70E54 File Offset: 0x00E70E54
	public override bool CheckIfCanPut()
	{
		if (baseMapCtrl.mapCtrl.CheckOtherBuilds(this))
		{
			return false;
		}
		BuildThing buildingCtrl = baseMapCtrl.mapCtrl.getBuildingCtrl();
		int daysPass = TimerMgr.GetDaysPass(this.lastPutDay);
		// In checkPutDay mode 2, placement fails once keepTime days have passed since lastPutDay.
		// Each call also advances trapPutCdTime by one until it reaches putCdTime. With putCdTime
		// 3, the third call succeeds and resets the counter.
		if (this.checkPutDay == 2)
		{
			if (buildingCtrl != null && daysPass >= buildingCtrl.keepTime)
			{
				return false;
			}
			if (buildingCtrl != null)
			{
				this.trapPutCdTime++;
				if (buildingCtrl.putCdTime > 0f && this.trapPutCdTime < buildingCtrl.putCdTime)
				{
					return false;
				}
				this.trapPutCdTime = 0f;
			}
		}
		return true;
	}

	// Token: 0x0600184F RID: 6223 RVA: 0x00E70EE8 File Offset: 0x00E70EE8
	public override void SureToPut()
	{
		// putFinish marks the trap as placed, which makes GetPlaceSave include the caught items.
		this.putFinish = true;
		Singleton<SeaManager>.Instance.SetSeaTrap(this);
		int sortingOrder = Singleton<SeaManager>.Instance.GetSortingOrder(base.transform.position);
		// The shadow is placed one order below the trap so it always draws underneath it.
		this.shadowSprite.sortingOrder = sortingOrder - 1;
		position.reOrderSpriteRenderers(base.gameObject, sortingOrder, false);
		base.GetComponent<BoxCollider2D>().enabled = true;
		this.inWater = Singleton<SeaManager>.Instance.inSeaMap;
		this.trapAfter.SetActive(true);
		this.trapBefore.SetActive(false);
		this.brokenBtn.SetActive(false);
		this.giveUpBtn.SetActive(false);
		Singleton<SeaManager>.Instance.ShowSeaTrap(this);
		// A trap with any build distance shows its seed sprite at half scale.
		if (base.GetBuildDistance() > 0f)
		{
			this.seedTrapBack.transform.localScale = new Vector3(0.5f, 0.5f);
		}
		else
		{
			this.seedTrapBack.transform.localScale = new Vector3(1f, 1f);
		}
		this.seedTrapBack.gameObject.SetActive(true);
		this.ClearCatchThing();
		this.RefushYouerBtn();
	}

	// Token: 0x06001850 RID: 6224 RVA: 0x00E71564 File Offset: 0x00E71564
	public void GetCatchThing()
	{
		// Entries are paid out in reverse index order. Items flagged onlyGetWhensell are skipped
		// and then lost when the trap is cleared.
		Singleton<DragCtrlManager>.GetInstance().DelectCount = 0;
		int count = this.catchThings.Count;
		for (int i = count - 1; i >= 0; i--)
		{
			KeyValuePair<Wuping, int> keyValuePair = this.catchThings.ElementAt(i);
			Wuping key = keyValuePair.Key;
			if (!key.onlyGetWhensell)
			{
				Singleton<GameDate>.Instance.changeBag(key, keyValuePair.Value);
			}
		}
		// Bags are saved before clearing, so the payout persists even if a later step fails.
		baseMapCtrl.mapCtrl.GetComponent<SaveLoadManager>().SaveBags();
		this.ClearCatchThing();
		this.ReadyToPut();
		if (this.hasYouer)
		{
			this.giveUpBtn.SetActive(true);
			this.brokenBtn.SetActive(true);
		}
		// A position save happens only if something was collected. When the sea can be exited, a
		// sea-flagged save is written as well.
		if (count > 0)
		{
			if (SeaManager.canExitSea())
			{
				Singleton<UnityPosManage>.GetInstance().SaveWuWeiObj(SceneManager.GetActiveScene().name, this.GetPlaceSave(), this.boxInput.isSea);
			}
			Singleton<UnityPosManage>.GetInstance().SaveWuWeiObj(SceneManager.GetActiveScene().name, this.GetPlaceSave());
		}
	}

	// Token: 0x06001851 RID: 6225 RVA: 0x00E72428 File Offset: 0x00E72428
	public void GiveUpTrap()
	{
		Singleton<SeaManager>.Instance.HideSeaTrap(this);
		UnityEngine.Object.Destroy(base.gameObject);
	}

	// Token: 0x06001852 RID: 6226 RVA: 0x00E728F4 File Offset: 0x00E728F4
	public void HuishouBrokenTrap()
	{
		Dictionary<Wuping, int> dictionary = new Dictionary<Wuping, int>();
		// Recycling a broken trap drops a random amount of item "372", drawn from the 0.6 to 1.8
		// range, at the trap's position, then destroys the trap.
		dictionary.Add(Singleton<GameDate>.Instance.FindWuping("372"), Singleton<SeaManager>.Instance.GetRandomPerc(0.6f, 1.8f));
		Singleton<SeaManager>.Instance.HideSeaTrap(this);
		position.putItemForeach(base.transform.position, dictionary);
		this.GiveUpTrap();
	}

	// Token: 0x06001853 RID: 6227 RVA: 0x00E7193C File Offset: 0x00E7193C
	private void ClearCatchThing()
	{
		this.catchThings.Clear();
		// The three slots are indexed directly, so catchInWupings needs at least 3 entries.
		this.catchInWupings[0].gameObject.SetActive(false);
		this.catchInWupings[1].gameObject.SetActive(false);
		this.catchInWupings[2].gameObject.SetActive(false);
		this.catchInWupings[0].sprite = null;
		this.catchInWupings[1].sprite = null;
		this.catchInWupings[2].sprite = null;
		// The lock is reset only when the player has not chosen to keep it locked.
		if (!this.boxInput.choseLockIn)
		{
			this.boxInput.Lockcch = 0;
			this.boxInput.LockChange();
		}
	}

	// Token: 0x06001854 RID: 6228 RVA: 0x00E738E8 File Offset: 0x00E738E8
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("TrapHolder"))
		{
			TrapHolder holder = collider.gameObject.GetComponent<TrapHolder>();
			if (holder == null)
			{
				return;
			}
			// While disabled, the trap hands the holder to GoneFind instead of merging catches.
			if (!this.enabled)
			{
				holder.GoneFind(this, 13);
			}
			else
			{
				// A holder's catches are merged into this trap, limited by grabNum, and then
				// drawn.
				GameDate.refreshTwoArrays<Wuping>(this.catchThings, holder.catchThings, holder.grabNum);
				this.ShowThingsInTrap();
			}
		}
	}

	// Token: 0x06001855 RID: 6229 RVA: 0x00E73DF4 File Offset: 0x00E73DF4
	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag("TrapHolder"))
		{
			TrapHolder holder = collider.gameObject.GetComponent<TrapHolder>();
			if (holder == null)
			{
				return;
			}
			// Leaving a holder resets its grabNum unless the trap is disabled or the holder keeps
			// its items.
			if (!this.enabled || holder.keepWuping)
			{
				holder.GoneFind(this, 13);
			}
			else
			{
				holder.grabNum = 0;
			}
		}
	}

	// Token: 0x06001856 RID: 6230 RVA: 0x00E73ED0 File Offset: 0x00E73ED0
	public override PlaceSave GetPlaceSave()
	{
		PlaceTrapSave placeTrapSave = new PlaceTrapSave();
		placeTrapSave.type = PlaceSave.SaveTrap;
		placeTrapSave.name = this.nameTag;
		placeTrapSave.scale = base.transform.localScale.x;
		placeTrapSave.inSea = this.inOutSea;
		placeTrapSave.ltScale = base.transform.localScale;
		placeTrapSave.startDay = this.lastPutDay;
		placeTrapSave.checkPutDay = this.checkPutDay;
		placeTrapSave.x = base.transform.position.x;
		placeTrapSave.y = base.transform.position.y;
		placeTrapSave.hasYouer = this.hasYouer;
		// Hidden and broken states are saved from the active flags so a load restores them without
		// recomputing.
		placeTrapSave.isHide = !base.gameObject.activeSelf;
		placeTrapSave.trapBroken = this.trapBroken.activeSelf;
		placeTrapSave.putFinish = this.putFinish;
		// Caught items are saved only for finished traps, and the live dictionary is stored
		// without copying.
		if (this.putFinish)
		{
			placeTrapSave.wupings = this.catchThings;
		}
		return placeTrapSave;
	}

	// Token: 0x06001857 RID: 6231 RVA: 0x00E742E0 File Offset: 0x00E742E0
	public override void RebuildSaveData(PlaceSave data)
	{
		if (data == null)
		{
			return;
		}
		PlaceTrapSave placeTrapSave = (PlaceTrapSave)data;
		this.putFinish = placeTrapSave.putFinish;
		this.lastPutDay = placeTrapSave.startDay;
		this.checkPutDay = placeTrapSave.checkPutDay;
		this.hasYouer = placeTrapSave.hasYouer;
		this.trapBroken.SetActive(placeTrapSave.trapBroken);
		// Clearing happens before the assignment, so a trap that is not finished loads with no
		// catches.
		this.catchThings.Clear();
		if (this.putFinish)
		{
			this.isFrozen = false;
			base.transform.position = new Vector3(placeTrapSave.x, placeTrapSave.y, base.transform.position.y);
			this.inOutSea = placeTrapSave.inSea;
			if (this.inOutSea)
			{
				Singleton<PlaceWuweiCtrl>.Instance.BuildWuweiInSea(this);
			}
			// putFinish is reset so SureToPut can run the full placement again; SureToPut sets it
			// back to true. It empties the trap, so the saved catches go in after it.
			this.putFinish = false;
			this.SureToPut();
			this.catchThings = placeTrapSave.wupings;
			this.ShowThingsInTrap();
			// Scale is restored after SureToPut and BeShow so the saved scale overrides whatever
			// scale they apply.
			base.transform.localScale = placeTrapSave.ltScale;
		}
		else
		{
			if (this.checkPutDay == 2)
			{
				// Each unfinished trap in checkPutDay mode 2 lowers the pending load counter by
				// one.
				Singleton<PlaceWuweiCtrl>.Instance.wuLoadTrapNum--;
			}
			this.BeShow(new Vector3(placeTrapSave.x, placeTrapSave.y), placeTrapSave.scale, null, 0, false);
			this.inOutSea = placeTrapSave.inSea;
			if (this.inOutSea)
			{
				Singleton<PlaceWuweiCtrl>.Instance.BuildWuweiInSea(this);
			}
			base.transform.localScale = placeTrapSave.ltScale;
		}
		this.RefushYouerBtn();
	}

	// Token: 0x06001858 RID: 6232 RVA: 0x00E74AFC File Offset: 0x00E74AFC
	public void GiveYouer()
	{
		// Without item "374" and without bait already on the trap, a hint is shown and nothing
		// changes. Otherwise one "374" is removed even if the trap is already baited.
		if (!Singleton<GameDate>.Instance.IsHaveItem("374", 1) && !this.hasYouer)
		{
			Singleton<UiCtrlManager>.GetInstance().showTopSpBar(ShowPanel.Panel_cookyouer, 1f);
			return;
		}
		this.hasYouer = true;
		Singleton<GameDate>.Instance.changeBag("374", -1);
		Singleton<UiCtrlManager>.GetInstance().showTopSpBar(ShowPanel.Panel_givethingsyouer);
		base.StartCoroutine(this.EndGiveYouer());
	}

	// Token: 0x06001859 RID: 6233 RVA: 0x00E74E54 File Offset: 0x00E74E54
	private IEnumerator EndGiveYouer()
	{
		yield return new WaitForSeconds(1f);
		Singleton<UiCtrlManager>.GetInstance().removeTopSpBar(ShowPanel.Panel_givethingsyouer);
		yield break;
	}

	// Token: 0x0600185A RID: 6234 RVA: 0x00E73BEC File Offset: 0x00E73BEC
	private void RefushYouerBtn()
	{
		// Requires children named "youerForTrap" and "Button"; Find returns null if either is
		// missing.
		base.transform.Find("youerForTrap").gameObject.SetActive(this.hasYouer);
		base.transform.Find("Button").gameObject.SetActive(!this.hasYouer);
	}
}
