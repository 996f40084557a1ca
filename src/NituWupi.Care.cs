using System.Collections;
using UnityEngine;

/// <summary>
/// The soil's look (its place state, shown by the plant), its days of water and health, the
/// buttons that its state and cares call for, its death, and the ends of planting, watering,
/// killing worms, fertilising and digging.
/// </summary>
public partial class NituWupi
{
	public GameObject BornObj;

	public GameObject itemObj;

	public Animation runanim;

	public float PlantScalValue = 1f;

	private Agent agentWuping;

	/// <summary>
	/// Plants the last plant offered to the plot.
	/// </summary>
	public GameObject zhongzhiBtn;

	private int placeState;

	public void DoZhongzhiOffered()
	{
		this.DoZhongzhi(this.lastPlantWater);
	}

	private void ChangePlaceState(int state)
	{
		this.ChangePlaceState(state, 0);
	}

	private void ChangePlaceState(int state, int snowState)
	{
		this.placeState = state;
		this.plant.SetPlantStatus(state, this.isDead, this.wormComeCd > 0, this.pickNum < HomeData.GetPickMax(this.plantName));
	}

	private void ChangeNituWaterDay(int add)
	{
		this.waterDay += add;
		this.CheckAllbtnShow();
	}

	private void ChangeNituHealthDay(int add)
	{
		this.healthDay += add;
		this.CheckAllbtnShow();
	}

	/// <summary>
	/// An empty plot (state 1) can be planted; a grown plant (2 to 25) shows the cares that are
	/// due, its pick until the picks are used up and then its cut, and its dig; a dead one only
	/// its dig. The days show over the plot.
	/// </summary>
	private void CheckAllbtnShow()
	{
		bool grown = this.plantState >= 2 && this.plantState <= 25;
		bool live = grown && !this.isDead;
		bool picked = this.pickNum >= HomeData.GetPickMax(this.plantName);
		this.zhongzhiBtn.SetActive(this.plantState == 1);
		this.waterBtn.SetActive(live && this.needWaterCd > 0);
		this.wormBtn.SetActive(live && this.wormComeCd > 0);
		this.shifeiBtn.SetActive(live && this.putShitCd > 0);
		this.caijiBtn.SetActive(live && !picked);
		this.kanfaBtn.SetActive(live && picked);
		this.wajueBtn.SetActive(grown);
		this.waterShowObj.SetActive(grown);
		this.healthShowObj.SetActive(grown);
		foreach (TextMesh text in this.waterNumTexts)
		{
			text.text = this.waterDay.ToString();
		}
		foreach (TextMesh text in this.healthNumTexts)
		{
			text.text = this.healthDay.ToString();
		}
	}

	private void DoDead()
	{
		this.isDead = true;
		this.ChangePlaceState(this.placeState);
		this.CheckAllbtnShow();
	}

	private IEnumerator EndZhongzhi()
	{
		yield return new WaitForSeconds(1f);
		this.plantState = 2;
		this.plantName = this.lastPlantWater;
		this.pickNum = HomeData.GetPickNum(this.plantName);
		this.InitState();
		this.ChangePlaceState(this.placeState);
	}

	/// <summary>
	/// Water gives the plant its state's days of water.
	/// </summary>
	private IEnumerator EndGiveWater()
	{
		yield return new WaitForSeconds(1f);
		this.ChangeNituWaterDay(HomeData.GetNituWaterDay(this.plantState));
	}

	private IEnumerator EndKillWorm()
	{
		yield return new WaitForSeconds(1f);
		this.wormComeCd = 0;
		this.ChangePlaceState(this.placeState);
		this.CheckAllbtnShow();
	}

	/// <summary>
	/// Dung gives the plant its state's days of health.
	/// </summary>
	private IEnumerator EndShifei()
	{
		yield return new WaitForSeconds(1f);
		this.putShitCd = 0;
		this.ChangeNituHealthDay(HomeData.GetNituHealthDay(this.plantState));
	}

	/// <summary>
	/// The plant goes to the player's bag and the plot is empty again.
	/// </summary>
	private IEnumerator EndWajue()
	{
		yield return new WaitForSeconds(1f);
		Singleton<GameDate>.Instance.changeBag(this.plantName, 1);
		this.plantState = 1;
		this.InitState();
		this.ChangePlaceState(this.placeState);
	}
}
