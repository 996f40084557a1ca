using System.Collections.Generic;

/// <summary>
/// Language tables keyed by task. All start empty and are filled elsewhere.
/// </summary>
public class TrainConstants
{
	static TrainConstants()
	{
		TrainConstants.taskTitles = new Dictionary<int, string[]>();
		TrainConstants.taskCnIntroduces = new Dictionary<int, string[]>();
		TrainConstants.taskCnFtIntroduces = new Dictionary<int, string[]>();
		TrainConstants.taskEnIntroduces = new Dictionary<int, string[]>();
	}

	public static Dictionary<int, string[]> taskTitles;

	public static Dictionary<int, string[]> taskCnIntroduces;

	public static Dictionary<int, string[]> taskCnFtIntroduces;

	public static Dictionary<int, string[]> taskEnIntroduces;
}
