using System.Collections.Generic;

/// <summary>
/// The player's training: the station (trainStart) and its task's order, the chapter, whether the
/// guide may still run, the stay of the current task (trainStayBegin: when it ends) and of the gold
/// train, and the tasks still open.
/// </summary>
public partial class PlayerDataManager
{
	public int trainStart;

	public int trainStartOrder;

	public int startChapter;

	public bool canGuide;

	public bool trainStay;

	public float trainStayBegin;

	public float goldTrainStayBegin;

	public float goldTrainTimeBet;

	public List<TaskType> enableTasks = new List<TaskType>();

	/// <summary>
	/// The task to show next: the station's task at its order, or 0 when there is none.
	/// </summary>
	public int findSpecCanShowId()
	{
		int[] tasks = StageGameData.map_trains[this.trainStart];
		return this.trainStartOrder < tasks.Length ? tasks[this.trainStartOrder] : 0;
	}
}
