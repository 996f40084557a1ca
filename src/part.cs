using UnityEngine;

/// <summary>
/// The sleeper of the training's floor tree. The statics keep where the floor tree stands now and
/// where it stood first, and the licorice shown beside it.
/// </summary>
public class part : MonoBehaviour
{
	public static Vector3 currTreePos;

	public static Vector3 initTreePos;

	public static GameObject gangcao;

	public bool sleep;

	public void SleepDataStatus(bool sleep)
	{
		this.sleep = sleep;
	}
}
