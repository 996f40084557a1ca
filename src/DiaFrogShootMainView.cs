using UnityEngine;

/// <summary>
/// The frog shoot game's view: where the shot starts and the mark it aims at, and the tip of a
/// finished hidden quest.
/// </summary>
public class DiaFrogShootMainView : MonoBehaviour
{
	public Transform shootPoint;

	public Transform point;

	public GameObject hideTaskFinishTip;

	public void ShowHideTaskFinishTip()
	{
		this.hideTaskFinishTip.SetActive(true);
	}

	public void changePoint(Transform shootPoint, Transform point)
	{
		this.shootPoint = shootPoint;
		this.point = point;
	}
}
