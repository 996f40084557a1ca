/*
 * Supplies the settings for the level with id 9, found by PlaceUtil.LoadPlaceData through the type
 * name "Place" followed by the id. Each accessor returns null for reference results and a zero
 * default for Color and Vector3, so the level adds no data. In PlaceUtil.BuildAllThings the null
 * day list becomes an empty array and the null bird table becomes an empty dictionary. Loading
 * this place therefore leaves the caller's datas and birdPoints dictionaries unchanged.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Place9 : BasePlace
{
	/// <summary>
	/// A null array, not an empty one: reading Length or indexing it without a null check throws
	/// NullReferenceException, and GetHeathCutValue and GetRainPropity behave the same way.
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
	/// default(Color) is (0, 0, 0, 0), so red, green, blue and alpha are all zero and the colour is
	/// transparent black.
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
	/// Gives the origin (0, 0, 0), since default(Vector3) has x, y and z at zero; the peoplePos
	/// field is not consulted.
	/// </summary>
	public override Vector3 GetPeoplePos()
	{
		return default(Vector3);
	}

	/// <summary>
	/// BuildAllThings swaps this null for an empty dictionary before copying entries, so with
	/// initBird set no bird paths are added from this place.
	/// </summary>
	public override Dictionary<float, Vector3[]> ListBirdPoints()
	{
		return null;
	}

	/// <summary>
	/// With no days listed, BuildAllThings opens no file under Resources/Data/Place9 and creates no
	/// day entry or cell list in datas.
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
