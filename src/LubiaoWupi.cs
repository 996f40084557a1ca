/*
 * Sets up three wind blades on a placeable item. On build, on load and once per new in-game day,
 * it stops one blade and sets every blade's stop speed and angle limits from the placement. Update
 * runs the setup only when DataSave.GetCurDay(0) passes checkPutDay and the item is in neither
 * imHouse nor altar. Enemies crossing its trigger are sent to wander elsewhere.
 */
using System;
using UnityEngine;

public partial class LubiaoWupi : BaseYingdiWupi
{
	/// <summary>
	/// Day the blade setup last ran. It starts at 0, so the first Update on any later day runs the
	/// setup.
	/// </summary>
	private int checkPutDay;

	private void Awake()
	{
		HomeItem homeItem = base.GetComponent<HomeItem>();
		homeItem.SetBeginAction(delegate
		{
			HomeData.AddLubiaoNum(-1);
			HomeData.GetCellHouse(homeItem.xIndex).GetHeightPlace(homeItem.ceng, new BaseMonster[0]).isOutUpTile = true;
		});
	}

	private void Start()
	{
	}

	private void FixedUpdate()
	{
	}

	private void Update()
	{
		if (this.checkPutDay < DataSave.GetCurDay(0) && this.imHouse == null && this.altar == null)
		{
			// The day is stored before the call, so a null windSpeeds still waits until the next
			// day before anything is tried again.
			this.checkPutDay = DataSave.GetCurDay(0);
			this.InitWindSpeed(this.checkPutDay);
		}
	}

	private void InitWindSpeed(int dayNum)
	{
		if (this.windSpeeds != null && this.imHouse == null && this.altar == null)
		{
			HomeItem homeItem = base.GetComponent<HomeItem>();
			HomePlace placeParams = homeItem.GetPlaceParams();
			int cycleDays;
			// A snowy placement uses a 5-day cycle, otherwise 2. The stop index is (day + 1) %
			// cycle, so with 2 days only blades 0 and 1 are ever chosen; with 5 days results 3
			// and 4 wrap round the three blades to 0 and 1.
			if (placeParams != null && homeItem.isSnow)
			{
				cycleDays = 5;
			}
			else
			{
				cycleDays = 2;
			}
			// Example: day 7 on a snowy spot gives (7 + 1) % 5 = 3, blade 0; day 7 elsewhere gives
			// 8 % 2 = 0.
			int stopIndex = (dayNum + 1) % cycleDays % this.windSpeeds.Length;
			// Indices 0 to 2 are used directly and the loop runs to 3, so windSpeeds needs at
			// least three entries.
			this.windSpeeds[0].stopSpeed = 0.0167f;
			this.windSpeeds[1].stopSpeed = 0.0167f;
			this.windSpeeds[2].stopSpeed = 0.0167f;
			this.windSpeeds[stopIndex].stopSpeed = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (placeParams != null)
				{
					// An xiangPosition of 0 takes the minimum up angle and 2 takes the maximum.
					// Any other value keeps limitUpAngle but still zeroes limitDownAngle.
					if (placeParams.xiangPosition == 0)
					{
						this.windSpeeds[i].limitUpAngle = this.minLimitUpAngles[i];
					}
					else if (placeParams.xiangPosition == 2)
					{
						this.windSpeeds[i].limitUpAngle = this.maxLimitUpAngles[i];
					}
					this.windSpeeds[i].limitDownAngle = 0f;
				}
				else
				{
					// Without placement data, every pass writes the ±15 degree limits to blade 1
					// only, and blades 0 and 2 keep their angles.
					this.windSpeeds[1].limitUpAngle = 15f;
					this.windSpeeds[1].limitDownAngle = -15f;
				}
				if (i == stopIndex)
				{
					this.windSpeeds[i].rotSpeed = 0f;
				}
			}
			this.checkPutDay = DataSave.GetCurDay(0);
		}
	}

	public override void FinishToBuild()
	{
		base.FinishToBuild();
		// Storing today first stops the next Update from repeating the setup for the same day.
		this.checkPutDay = DataSave.GetCurDay(0);
		this.InitWindSpeed(DataSave.GetCurDay(0));
		if (OtherData.newbieLevel == NewbieMark.touzi)
		{
			GuidePanel.NextStep();
		}
		if (UIName.currentUI == UIName.BuildingSettingView)
		{
			BuildingSettingView.IsBuildingRecycle = new bool?(true);
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (LayerMask.LayerToName(collider.gameObject.layer).Equals("EnemyCollider"))
		{
			collider.GetComponent<BaseMonster>().StopEatFood();
			collider.GetComponent<BaseMonster>().ChangeWanderPos();
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (LayerMask.LayerToName(collider.gameObject.layer).Equals("EnemyCollider"))
		{
			if (!this.itemObj.activeSelf)
			{
				// An inactive itemObj sends the monster to this object's position at once.
				// Otherwise it gets itemTrans's position plus its own position with the argument
				// 10.
				collider.GetComponent<BaseMonster>().AddWanderPos(base.transform.position);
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
		// Returns null unless the HomeItem's record is a PlaceSaveNormal. No blade state is saved,
		// because loading rebuilds it from the current day.
		PlaceSaveNormal placeSaveNormal = base.GetComponent<HomeItem>().GetPlaceSave() as PlaceSaveNormal;
		if (placeSaveNormal != null)
		{
			return new PlaceSaveLubiao
			{
				cellHouse = placeSaveNormal.cellHouse,
				plaseName = placeSaveNormal.plaseName,
				xIndex = placeSaveNormal.xIndex,
				ceng = placeSaveNormal.ceng
			};
		}
		return null;
	}

	public override void RebuildSaveData(PlaceSave data)
	{
		PlaceSaveLubiao placeSaveLubiao = data as PlaceSaveLubiao;
		if (placeSaveLubiao != null)
		{
			HomeItem homeItem = base.GetComponent<HomeItem>();
			homeItem.cellHouse = placeSaveLubiao.cellHouse;
			homeItem.xIndex = placeSaveLubiao.xIndex;
			homeItem.ceng = placeSaveLubiao.ceng;
			this.checkPutDay = DataSave.GetCurDay(0);
			this.InitWindSpeed(this.checkPutDay);
		}
	}

	public void HuishouLubiao()
	{
		SoundBase.PlaySound("huishou");
		HomeItem homeItem = base.GetComponent<HomeItem>();
		// Passes twice the peiliao of the cell house at xIndex to RecycleItem, with HuishouEnd as
		// the callback.
		HomeItem.RecycleItem(new Action(this.HuishouEnd), base.gameObject, HomeData.GetCellHouse(homeItem.xIndex).peiliao * 2);
	}
}
