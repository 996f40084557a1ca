/*
 * Runs a placeable barrier item. FinishToBuild sets its break limit, shows the intact look and
 * spawns a drop beside it. While isExist is true, each enemy entering the trigger raises
 * checkPutDay and each one leaving lowers it, and CheckIfBroken switches to the broken look once
 * the count reaches barrMaxDay. Moving goes through ReadyToPut, then SureToPut or NotToPut, and
 * the save keeps lastPutDay, checkPutDay and isEnd.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public partial class ShanlanWupi : BaseYingdiWupi
{
	public GameObject normalObj;

	public GameObject brokenObj;

	/// <summary>
	/// Set to 3 when the item's gangci equals GameDataPath.GetAllDrug2()[18], otherwise 5. It is
	/// not saved, so RebuildSaveData works it out again.
	/// </summary>
	private int barrMaxDay;

	private int lastPutDay;

	/// <summary>
	/// Counts enemies inside the trigger right now, rising by 1 on enter and falling by 1 on exit.
	/// With a limit of 3, a third enemy inside at once breaks the item.
	/// </summary>
	private int checkPutDay;

	/// <summary>
	/// -1 once built, 1 when broken, and 0 before either.
	/// </summary>
	private int isEnd;

	/// <summary>
	/// Enemy counting stays off until FinishToBuild, or a load with isEnd -1, sets this. A load
	/// with isEnd 1 leaves it false.
	/// </summary>
	private bool isExist;

	public BoxCollider bodyCollier;

	private void Awake()
	{
		HomeItem homeItem = base.GetComponent<HomeItem>();
		homeItem.SetBeginAction(delegate
		{
			// When the HomeItem runs this callback, it lowers the HomeData.AddShanlanNum count by
			// one and sets isOutUpTile on the place at xIndex and ceng.
			HomeData.AddShanlanNum(-1);
			HomeData.GetCellHouse(homeItem.xIndex).GetHeightPlace(homeItem.ceng, new BaseMonster[0]).isOutUpTile = true;
		});
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void CheckIfBroken()
	{
		// It breaks when the enemies against it (checkPutDay) reach barrMaxDay. Once broken, isEnd
		// becomes 1 and the item stops responding.
		if (this.checkPutDay >= this.barrMaxDay)
		{
			this.isEnd = 1;
			this.normalObj.SetActive(false);
			this.barr.SetActive(false);
			this.bodyCollier.enabled = false;
			this.itemObj.GetComponent<HomeItem>().enabled = false;
			this.brokenObj.SetActive(true);
			this.goodEffect.SetActive(false);
			this.badEffect.SetActive(true);
		}
	}

	public override void FinishToBuild()
	{
		base.FinishToBuild();
		if (GameDataPath.GetAllDrug2()[18].Equals(base.GetComponent<HomeItem>().GetGangci()))
		{
			this.barrMaxDay = 3;
		}
		else
		{
			this.barrMaxDay = 5;
		}
		this.collierObj.SetActive(false);
		this.barr.SetActive(true);
		this.normalObj.SetActive(true);
		this.brokenObj.SetActive(false);
		this.isEnd = -1;
		this.isExist = true;
		// The drop is made from GetAllDrug2()[19], placed at (0.5, −1, −0.5) from itemTrans with a
		// random yaw and given physics through EnableRigidComponent.
		GameObject drop = UnityEngine.Object.Instantiate<GameObject>(GameDataPath.GetPrefabFromName(GameDataPath.GetAllDrug2()[19]));
		drop.GetComponent<Agent>().SetParam(9, 1, 1);
		drop.transform.position = this.itemTrans.position + new Vector3(0.5f, -1f, -0.5f);
		drop.transform.eulerAngles = new Vector3(0f, (float)UnityEngine.Random.Range(0, 360), 0f);
		drop.GetComponent<Agent>().EnableRigidComponent();
	}

	public override void StartPick()
	{
	}

	public override void ReadyToPut()
	{
		// In the fenying guide step, newbieNum is set to −2 before the guide advances.
		if (OtherData.newbieLevel == NewbieMark.fenying)
		{
			OtherData.newbieNum = -2;
			GuidePanel.NextStep();
		}
		this.lastPutDay = DataSave.GetCurDay(0);
		// Picking the item up lowers GameSceneData's itemNum. The collider object stays on, but
		// its BoxCollider is off while the item is moved.
		Singleton<GameSceneData>.instance.itemNum--;
		this.backBtn.SetActive(true);
		this.collierObj.SetActive(true);
		this.collierObj.GetComponent<BoxCollider>().enabled = false;
		this.EnableBuildComponent();
		this.barr.SetActive(false);
		this.buildingLabel.transform.localPosition = new Vector3(0f, 2.5f, 0f);
		SoundBase.PlaySound("littleboom");
	}

	public override void SureToPut()
	{
		HomeItem homeItem = base.GetComponent<HomeItem>();
		bool applyPut = true;
		if (homeItem != null)
		{
			// PuttingState 1 cancels the put entirely. A pick-zone spot hides and resets the item
			// but still runs the final steps below, and so does a missing HomeItem.
			if (homeItem.PuttingState == 1)
			{
				applyPut = false;
			}
			else
			{
				HomePlace placeParams = homeItem.GetPlaceParams();
				if (placeParams != null && placeParams.isPickZone)
				{
					homeItem.HideSelf();
					homeItem.ResetObjsPlace();
					if (UIName.currentUI == UIName.BuildingSettingView)
					{
						BuildingSettingView.IsBuildingRecycle = new bool?(true);
					}
					UITest.instance.unSelectItem();
				}
				else
				{
					UIAlllizi.instance.hideWindow();
					homeItem.isPutOk = true;
					this.itemObj.GetComponent<HomeItem>().Settle();
					if (UIName.currentUI == UIName.BuildingSettingView)
					{
						BuildingSettingView.currentItemHome.isPutOk = true;
						BuildingSettingView.IsBuildingRecycle = new bool?(false);
					}
				}
			}
		}
		if (applyPut)
		{
			this.buildingLabel.transform.localPosition = new Vector3(0f, 1f, 0f);
			SoundBase.PlaySound("putLandItem");
			this.collierObj.GetComponent<BoxCollider>().enabled = true;
			this.lastPutDay = DataSave.GetCurDay(0);
		}
	}

	public override void NotToPut()
	{
		if (OtherData.newbieLevel == NewbieMark.fenying)
		{
			GuidePanel.NextStep();
		}
		// Reverses ReadyToPut: the collider comes back on, barr shows, and the place is reset.
		this.collierObj.GetComponent<BoxCollider>().enabled = true;
		this.barr.SetActive(true);
		this.collierObj.SetActive(false);
		this.backBtn.SetActive(false);
		this.ResetPlace();
		SoundBase.PlaySound("littleboom");
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (LayerMask.LayerToName(collider.gameObject.layer).Equals("EnemyCollider") && this.isExist)
		{
			collider.GetComponent<BaseMonster>().StopEatFood();
			collider.GetComponent<BaseMonster>().ChangeWanderPos();
			this.checkPutDay++;
			this.CheckIfBroken();
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (LayerMask.LayerToName(collider.gameObject.layer).Equals("EnemyCollider"))
		{
			if (this.isExist)
			{
				this.checkPutDay--;
			}
			// Both branches add itemTrans's position as a wander point. An active itemObj also
			// adds the monster's own position with the argument 10, while an inactive one makes
			// the monster re-pick at once.
			if (!this.itemObj.activeSelf)
			{
				collider.GetComponent<BaseMonster>().AddWanderPos(this.itemTrans.position);
				collider.GetComponent<BaseMonster>().ChangeWanderPos();
			}
			else
			{
				collider.GetComponent<BaseMonster>().AddWanderPos(this.itemTrans.position);
				collider.GetComponent<BaseMonster>().AddWanderPos(collider.transform.position, 10);
			}
		}
	}

	public override PlaceSave GetPlaceSave()
	{
		// Returns null unless the HomeItem's record is a PlaceSaveNormal.
		PlaceSaveNormal placeSaveNormal = base.GetComponent<HomeItem>().GetPlaceSave() as PlaceSaveNormal;
		if (placeSaveNormal != null)
		{
			return new PlaceSaveShanlan
			{
				cellHouse = placeSaveNormal.cellHouse,
				plaseName = placeSaveNormal.plaseName,
				xIndex = placeSaveNormal.xIndex,
				ceng = placeSaveNormal.ceng,
				isQueRen = placeSaveNormal.isQueRen,
				lastPutDay = this.lastPutDay,
				checkPutDay = this.checkPutDay,
				isEnd = this.isEnd
			};
		}
		return null;
	}

	public override void RebuildSaveData(PlaceSave data)
	{
		PlaceSaveShanlan placeSaveShanlan = data as PlaceSaveShanlan;
		if (placeSaveShanlan != null)
		{
			this.lastPutDay = placeSaveShanlan.lastPutDay;
			this.checkPutDay = placeSaveShanlan.checkPutDay;
			this.isEnd = placeSaveShanlan.isEnd;
			HomeItem homeItem = base.GetComponent<HomeItem>();
			homeItem.cellHouse = placeSaveShanlan.cellHouse;
			homeItem.xIndex = placeSaveShanlan.xIndex;
			homeItem.ceng = placeSaveShanlan.ceng;
			homeItem.isQueRen = placeSaveShanlan.isQueRen;
			// Recomputed from gangci with the same rule as FinishToBuild.
			this.barrMaxDay = GameDataPath.GetAllDrug2()[18].Equals(homeItem.GetGangci()) ? 3 : 5;
			// A saved isEnd of 1 is loaded as broken; -1 restores the intact look, standing against
			// enemies; 0 (never finished) keeps its look. The break check runs again in every case.
			if (this.isEnd == 1)
			{
				this.brokenObj.SetActive(true);
				this.barr.SetActive(false);
				this.normalObj.SetActive(false);
				this.itemObj.GetComponent<HomeItem>().enabled = false;
				this.isEnd = 1;
			}
			else if (this.isEnd == -1)
			{
				this.collierObj.SetActive(false);
				this.barr.SetActive(true);
				this.normalObj.SetActive(true);
				this.brokenObj.SetActive(false);
				this.isExist = true;
			}
			this.CheckIfBroken();
		}
	}

	public void HuishouShanlan()
	{
		SoundBase.PlaySound("huishou");
		HomeItem homeItem = base.GetComponent<HomeItem>();
		// Passes twice the cell house's peiliao to RecycleItem, with HuishouEnd as the callback.
		HomeItem.RecycleItem(new Action(this.HuishouEnd), base.gameObject, HomeData.GetCellHouse(homeItem.xIndex).peiliao * 2);
	}
}
