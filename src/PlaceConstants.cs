using System;
using System.Collections.Generic;
using System.IO;
using Il2CppDummyDll;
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
	/// The place of level id, the class PlaceN; null where the level has none.
	/// </summary>
	public static BasePlace LoadPlaceData(int id)
	{
		Type type = Type.GetType("Place" + id);
		return type == null ? null : (BasePlace)Activator.CreateInstance(type);
	}

	/// <summary>
	/// Each ListNewObjDatas entry is a day, whose rows are read from
	/// Resources/Data/PlaceN/day.txt: datas[day][i * 100 + j] holds each row whose range covers the
	/// cell (i, j). With initBird, birdPoints takes the place's bird paths.
	/// </summary>
	public static void BuildAllThings(Dictionary<int, Dictionary<int, List<PlaceParam>>> datas, Dictionary<float, Vector3[]> birdPoints, BasePlace basePlace, bool initBird)
	{
		string[] days = basePlace.ListNewObjDatas() ?? new string[0];
		foreach (string day in days)
		{
			int dayCount = int.Parse(day);
			if (!datas.ContainsKey(dayCount))
			{
				datas[dayCount] = new Dictionary<int, List<PlaceParam>>();
			}
			string[] lines = GameDataFileUtil.ReadPlaceDataFile(Path.Combine(Application.dataPath, "Resources", "Data", basePlace.GetType().Name, day + ".txt")) ?? new string[0];
			foreach (string line in lines)
			{
				PlaceParam param = ReadPlaceParam(line);
				if (param == null)
				{
					continue;
				}
				for (int i = param.xMin; i <= param.xMax; i++)
				{
					for (int j = param.zMin; j <= param.zMax; j++)
					{
						if (!datas[dayCount].ContainsKey(i * 100 + j))
						{
							datas[dayCount][i * 100 + j] = new List<PlaceParam>();
						}
						datas[dayCount][i * 100 + j].Add(param);
					}
				}
			}
		}
		Dictionary<float, Vector3[]> birds = initBird ? basePlace.ListBirdPoints() : null;
		foreach (KeyValuePair<float, Vector3[]> bird in birds ?? new Dictionary<float, Vector3[]>())
		{
			birdPoints[bird.Key] = bird.Value;
		}
	}

	/// <summary>
	/// A row "xMin xMax zMin zMax level kind:percent ...": each cell of the range makes one thing,
	/// picked by percent. Null for an empty or "#" line.
	/// </summary>
	private static PlaceParam ReadPlaceParam(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return null;
		}
		PlaceParam param = new PlaceParam
		{
			xMin = int.Parse(words[0]),
			xMax = int.Parse(words[1]),
			zMin = int.Parse(words[2]),
			zMax = int.Parse(words[3]),
			level = Enum.Parse<WupiLevelType>(words[4]),
			prefabKinds = new List<WupiType>()
		};
		for (int k = 5; k < words.Length; k++)
		{
			string[] kind = words[k].Split(':');
			param.prefabKinds.Add(new WupiType { prefabType = Enum.Parse<PrefabType>(kind[0]), percent = int.Parse(kind[1]) });
		}
		return param;
	}
}
