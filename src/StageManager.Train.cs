using UnityEngine;

public partial class StageManager
{
	/// <summary>
	/// Puts the camera back over the player, following it, as at the level's start.
	/// </summary>
	public void ResetCamera()
	{
		CameraMove.instance.enabled = true;
		CameraMove.instance.transform.localPosition = CameraMove.instance.player.localPosition + new Vector3(0f, 0f, -10f);
	}

	/// <summary>
	/// Stops following the player and puts the camera in front of the train.
	/// </summary>
	public void CameraLookTrain()
	{
		CameraMove.instance.enabled = false;
		CameraMove.instance.transform.position = TrainManager.instance.transform.position + new Vector3(0f, 0f, -10f);
	}
}
