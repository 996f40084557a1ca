/*
 * Abstract description of one playable place. Each subclass supplies its day-time and health-cut
 * tables, rain values, ambience, start position and camera colour. It also supplies the item-keyed
 * tables of what can be gathered, cooked, eaten, built, caught with each tool, fought, trapped or
 * fished there. Two hooks have defaults that subclasses may override. The public fields hold the
 * place's changing day/night, weather, family and creature-flag state.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class BasePlace
{
	public abstract float[] GetDayTimeValue();

	public abstract float[] GetHeathCutValue();

	public abstract float[] GetRainPropity();

	public abstract string GetSceneSound();

	public abstract Vector3 GetPeoplePos();

	public abstract Color GetCameraColor();

	public abstract List<int> ListObjCanBuild();

	public abstract string[] ListNewObjDatas();

	public abstract Dictionary<float, Vector3[]> ListBirdPoints();

	public abstract Dictionary<Wuping, string[]> ListTaskCanGet();

	public abstract Dictionary<Wuping, string[]> ListTaskCanCook();

	public abstract Dictionary<Wuping, string[]> ListTaskCanEat();

	public abstract Dictionary<BuildThing, string[]> ListTaskCanBuild();

	public abstract Dictionary<Wuping, string[]> ListTaskCanToolStoneCatch();

	public abstract Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch();

	public abstract Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch();

	public abstract Dictionary<Wuping, string[]> ListTaskCanToolGongCatch();

	public abstract Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch();

	public abstract Dictionary<Wuping, string[]> ListTaskCanFight();

	public abstract Dictionary<TaskType, string[]> ListOtherTasks();

	public abstract List<Wuping> ListCouldFindWupings();

	public abstract Dictionary<BuildThing, string[]> ListTrapZone();

	public abstract Dictionary<Wuping, string[]> ListAnimalZone();

	public abstract Dictionary<BuildThing, Wuping[]> ListTrap2Wuping();

	public abstract Dictionary<Wuping, float> ListTrapWupingCatchProbability();

	public abstract List<Wuping> ListBaoxiangWupings();

	public abstract Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome();

	public abstract Dictionary<int, Wuping> ListCanFishingThings();

	/// <summary>
	/// The default is null rather than an empty list, so a place without hide points hands back
	/// null to anything that iterates the result.
	/// </summary>
	public virtual List<Vector3> ListFamilyHidePoints()
	{
		return null;
	}

	/// <summary>
	/// Places that do not override this report a fixed 7.
	/// </summary>
	public virtual int GetYujiDay()
	{
		return 7;
	}

	protected string[] newObjDatas;

	/// <summary>
	/// 0 by day, 1 by night.
	/// </summary>
	public int dayNight;

	public int weather;

	/// <summary>
	/// The tags of a family's things, each between two '|', as "|a|b|"; empty for none.
	/// </summary>
	public string familyData = "";

	/// <summary>
	/// 1 while a big, middle or attacking creature, or a mudiao, waits for the next first build.
	/// </summary>
	public int ifBig;

	public int ifMiddle;

	public int ifAttack;

	public int ifMudiao;

	/// <summary>
	/// Created empty here so subclasses can fill it without allocating it themselves.
	/// </summary>
	protected Dictionary<Wuping, float> plainPlantsSeedCome = new Dictionary<Wuping, float>();

	/// <summary>
	/// Each of these three helpers returns a new zero-length array on every call, never null, so a
	/// subclass can use one as an empty default.
	/// </summary>
	protected string[] NormalGetterList()
	{
		return new string[0];
	}

	protected string[] NormalPotList()
	{
		return new string[0];
	}

	protected string[] NormalOutsetList()
	{
		return new string[0];
	}
}
