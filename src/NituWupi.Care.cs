using System.Collections;
using UnityEngine;

public partial class NituWupi
{
	public GameObject BornObj;

	public GameObject itemObj;

	public Animation runanim;

	public float PlantScalValue = 1f;

	private Wuping agentWuping;

	private void ChangePlaceState(int state)
	{
		this.ChangePlaceState(state, 0);
	}

	private void ChangePlaceState(int state, int snowState)
	{
	}

	private void ChangeNituWaterDay(int add)
	{
	}

	private void ChangeNituHealthDay(int add)
	{
	}

	private void CheckAllbtnShow()
	{
	}

	private void DoDead()
	{
	}

	private IEnumerator EndZhongzhi()
	{
		yield break;
	}

	private IEnumerator EndGiveWater()
	{
		yield break;
	}

	private IEnumerator EndKillWorm()
	{
		yield break;
	}

	private IEnumerator EndShifei()
	{
		yield break;
	}

	private IEnumerator EndWajue()
	{
		yield break;
	}
}
