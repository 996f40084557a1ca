using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The training level's tables: each station's task ids, its last order (-1: the order never
/// advances; 0: one task) and its stay durations (Resources/Data/Train.txt); the show window and the
/// first stations of the chapters (Resources/Data/TrainStage.txt); and the items of the training by
/// their id (Resources/Data/TrainTask.txt).
/// </summary>
public static class StageGameData
{
	static StageGameData()
	{
		List<string[]> stations = DataTable.Rows("Data/Train");
		StageGameData.map_trains = stations.Select(r => StageGameData.Ints(r[1])).ToArray();
		StageGameData.trainOrders = stations.Select(r => int.Parse(r[2])).ToArray();
		StageGameData.trainNewDurations = stations.Select(r => StageGameData.Ints(r[3]).Select(d => (float)d).ToArray()).ToArray();
		StageGameData.trainTitles = stations.Select(r => r[7]).ToArray();
		Dictionary<string, string> stage = DataTable.Rows("Data/TrainStage").ToDictionary(r => r[0], r => r[1]);
		StageGameData.trainShowSeconds = float.Parse(stage["trainShowSeconds"], CultureInfo.InvariantCulture);
		StageGameData.hardFirst = StageGameData.Ints(stage["hardFirst"]);
		StageGameData.easyMidFirst = StageGameData.Ints(stage["easyMidFirst"]);
		StageGameData.act2First = StageGameData.Ints(stage["act2First"]);
		foreach (string[] row in DataTable.Rows("Data/TrainTask"))
		{
			Wuping wp = (Wuping)Enum.Parse(typeof(Wuping), row[0]);
			StageGameData.wupingIds[int.Parse(row[1])] = wp;
			StageGameData.wupingRows[wp] = row;
		}
	}

	public static int[][] map_trains;

	public static int[] trainOrders;

	public static float[][] trainNewDurations;

	/// <summary>The text of each station's finish tip.</summary>
	public static string[] trainTitles;

	public static float trainShowSeconds;

	public static int[] hardFirst;

	public static int[] easyMidFirst;

	public static int[] act2First;

	private static Dictionary<int, Wuping> wupingIds = new Dictionary<int, Wuping>();

	/// <summary>The training's row of each item: name, id, construct type, station, order, fin_sum, tip.</summary>
	public static Dictionary<Wuping, string[]> wupingRows = new Dictionary<Wuping, string[]>();

	public static Wuping getWupingCfg(int id)
	{
		return StageGameData.wupingIds[id];
	}

	private static int[] Ints(string list)
	{
		return list.Split(',').Select(int.Parse).ToArray();
	}
}
