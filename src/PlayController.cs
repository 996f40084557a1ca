using UnityEngine;

/// <summary>
/// The training level's play: whether the train's show is on, the items the player owns and the
/// text of a station's finish tip.
/// </summary>
public class PlayController : MonoBehaviour
{
	public static PlayController instance;

	public bool trainShow;

	private void Awake()
	{
		PlayController.instance = this;
	}

	public bool isTrainShow()
	{
		return this.trainShow;
	}

	public int GetItemNumById(int id)
	{
		return PlayerDataManager.instance.hasBuildWuping(id);
	}

	public string changeTrainCon(int trainStart)
	{
		return StageGameData.trainTitles[trainStart];
	}

	/// <summary>
	/// The stage's look for the new station: art only.
	/// </summary>
	public void changeStageData()
	{
	}

	/// <summary>
	/// Ends the train's show.
	/// </summary>
	public void stopTrainAnim()
	{
		this.trainShow = false;
	}
}
