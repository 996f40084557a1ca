/*
 * Supplies the settings for the level with id 8, which PlaceUtil.LoadPlaceData creates from the
 * type name "Place" plus the id. Every override returns null or a zero default, so this level
 * declares no data of its own. When PlaceUtil.BuildAllThings is called for it, the null from
 * ListNewObjDatas becomes an empty array, so no day file is read. With initBird set, the null from
 * ListBirdPoints is swapped for an empty dictionary, so nothing is copied into birdPoints.
 */
using Il2CppDummyDll;
using System.Collections.Generic;
using UnityEngine;

public class Place8 : BasePlace
{
	/// <summary>
	/// Returns null rather than an empty array, so reading Length on the result without a null
	/// check throws NullReferenceException; the same holds for the other two float-array accessors.
	/// </summary>
	public override float[] GetDayTimeValue()
	{
		return null;
	}

	public override float[] GetHeathCutValue()
	{
		return null;
	}

	public override float[] GetRainPropity()
	{
		return null;
	}

	public override string GetSceneSound()
	{
		return null;
	}

	/// <summary>
	/// default(Color) sets all four channels to zero, so red, green, blue and alpha are all 0 and
	/// the colour is fully transparent black.
	/// </summary>
	public override Color GetCameraColor()
	{
		return default(Color);
	}

	public override List<int> ListObjCanBuild()
	{
		return null;
	}

	public override Dictionary<BuildThing, string[]> ListTrapZone()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListAnimalZone()
	{
		return null;
	}

	public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
	{
		return null;
	}

	public override Dictionary<Wuping, float> ListTrapWupingCatchProbability()
	{
		return null;
	}

	public override List<Wuping> ListCouldFindWupings()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanGet()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanCook()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanEat()
	{
		return null;
	}

	public override Dictionary<BuildThing, string[]> ListTaskCanBuild()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolStoneCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolGongCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch()
	{
		return null;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanFight()
	{
		return null;
	}

	public override Dictionary<TaskType, string[]> ListOtherTasks()
	{
		return null;
	}

	public override List<Wuping> ListBaoxiangWupings()
	{
		return null;
	}

	/// <summary>
	/// Returns the origin (0, 0, 0), because default(Vector3) zeroes x, y and z; the peoplePos
	/// field is not read here.
	/// </summary>
	public override Vector3 GetPeoplePos()
	{
		return default(Vector3);
	}

	/// <summary>
	/// With initBird set, BuildAllThings replaces this null with an empty dictionary, so birdPoints
	/// keeps only the entries it already held and gains none from this place.
	/// </summary>
	public override Dictionary<float, Vector3[]> ListBirdPoints()
	{
		return null;
	}

	/// <summary>
	/// A null day list makes BuildAllThings read no Resources/Data/Place8 files and add no cell
	/// keys to datas, although datas itself is left as passed in.
	/// </summary>
	public override string[] ListNewObjDatas()
	{
		return null;
	}

	public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
	{
		return null;
	}

	public override Dictionary<int, Wuping> ListCanFishingThings()
	{
		return null;
	}

	[FieldOffset(Offset = "0x18")]
	private Vector3 peoplePos;

	[FieldOffset(Offset = "0x28")]
	private List<Wuping> baoxiangList;

	[FieldOffset(Offset = "0x30")]
	private Dictionary<Wuping, string[]> taskCanGet;

	[FieldOffset(Offset = "0x38")]
	private Dictionary<BuildThing, string[]> taskCanBuild;

	[FieldOffset(Offset = "0x40")]
	private Dictionary<TaskType, string[]> otherTasks;

	[FieldOffset(Offset = "0x48")]
	private Dictionary<Wuping, string[]> taskCanCook;

	[FieldOffset(Offset = "0x50")]
	private Dictionary<Wuping, string[]> taskCanEat;

	[FieldOffset(Offset = "0x58")]
	private Dictionary<Wuping, string[]> taskCanToolStoneCatch;

	[FieldOffset(Offset = "0x60")]
	private Dictionary<Wuping, string[]> taskCanToolZhuchaCatch;

	[FieldOffset(Offset = "0x68")]
	private Dictionary<Wuping, string[]> taskCanToolBaozhuCatch;

	[FieldOffset(Offset = "0x70")]
	private Dictionary<Wuping, string[]> taskCanToolGongCatch;

	[FieldOffset(Offset = "0x78")]
	private Dictionary<Wuping, string[]> taskCanTrapCatch;

	[FieldOffset(Offset = "0x80")]
	private Dictionary<Wuping, string[]> taskCanFight;

	[FieldOffset(Offset = "0x88")]
	private List<Wuping> couldFindWhereWuping;

	[FieldOffset(Offset = "0x90")]
	private Dictionary<float, Vector3[]> birdPoints;
}
