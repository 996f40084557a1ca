using System.Collections.Generic;
using Il2CppDummyDll;
using Town;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// These static collections are keyed or listed by float, so a lookup only matches on exact float
/// equality.
/// </summary>
public class PlaceConstants
{
	static PlaceConstants()
	{
	}

	/// <summary>
	/// The static offsets start at 0x0 and step by 8 for each reference.
	/// </summary>
	[FieldOffset(Offset = "0x0")]
	public static List<float> needSaveOldPos;

	[FieldOffset(Offset = "0x8")]
	public static List<float> birdBirth;

	[FieldOffset(Offset = "0x10")]
	public static List<float> alwaysShow;

	[FieldOffset(Offset = "0x18")]
	public static List<float> plantsThings;

	[FieldOffset(Offset = "0x20")]
	public static List<float> nituThings;

	[FieldOffset(Offset = "0x28")]
	public static Dictionary<float, int[]> flushMap;

	[FieldOffset(Offset = "0x30")]
	public static Dictionary<float, MapThing> mapTag;

	[FieldOffset(Offset = "0x38")]
	public static List<Wuping> trainCouldFindWuping;

	[FieldOffset(Offset = "0x40")]
	public static Dictionary<Wuping, float[]> couldFindWuping;

	[FieldOffset(Offset = "0x48")]
	public static Dictionary<float, string> prefabMap;
}

public class PlaceUtil : MonoBehaviour
{
	/// <summary>
	/// Returns null for any id, so callers must null-check before using the place.
	/// </summary>
	public static BasePlace LoadPlaceData(int id)
	{
		return null;
	}

	/// <summary>
	/// Has an empty body, so none of the inputs are read, including a null datas or birdPoints.
	/// </summary>
	public static void BuildAllThings(Dictionary<int, Dictionary<int, List<PlaceParam>>> datas, Dictionary<float, Vector3[]> birdPoints, BasePlace basePlace, bool initBird)
	{
	}
}
