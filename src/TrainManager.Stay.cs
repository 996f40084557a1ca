using UnityEngine;

public partial class TrainManager
{
	/// <summary>
	/// When the current stay began.
	/// </summary>
	public float trainStayBegin;

	/// <summary>
	/// The shoot view's mark at the top of the screen.
	/// </summary>
	public RectTransform topRect;

	public Transform frogShootPoint;

	public Transform jinanmaPoint;

	/// <summary>
	/// How long the new task stays: its order's duration at its station, else the first of station 0.
	/// </summary>
	private float GetNewTrainStayTime()
	{
		float[] durations = StageGameData.trainNewDurations[PlayerDataManager.instance.trainStart];
		if (durations.Length > PlayerDataManager.instance.trainStartOrder)
		{
			return durations[PlayerDataManager.instance.trainStartOrder];
		}
		return StageGameData.trainNewDurations[0][0];
	}
}
