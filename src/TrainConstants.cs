using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// Language tables keyed by task. All start empty and are filled elsewhere. Each station's timing
/// and frog point come from Resources/Data/Train.txt.
/// </summary>
public class TrainConstants
{
	static TrainConstants()
	{
		TrainConstants.taskTitles = new Dictionary<int, string[]>();
		TrainConstants.taskCnIntroduces = new Dictionary<int, string[]>();
		TrainConstants.taskCnFtIntroduces = new Dictionary<int, string[]>();
		TrainConstants.taskEnIntroduces = new Dictionary<int, string[]>();
		// Each station's wait before its tip, its frog point's key and that point's z offset.
		List<string[]> stations = DataTable.Rows("Data/Train");
		TrainConstants.trainTimeBets = stations.Select(r => float.Parse(r[4], CultureInfo.InvariantCulture)).ToArray();
		TrainConstants.frogHashs = stations.Select(r => int.Parse(r[5])).ToArray();
		TrainConstants.frogOffsets = stations.Select(r => int.Parse(r[6])).ToArray();
	}

	public static float[] trainTimeBets;

	public static int[] frogHashs;

	public static int[] frogOffsets;

	public static Dictionary<int, string[]> taskTitles;

	public static Dictionary<int, string[]> taskCnIntroduces;

	public static Dictionary<int, string[]> taskCnFtIntroduces;

	public static Dictionary<int, string[]> taskEnIntroduces;
}
