using UnityEngine;

/// <summary>
/// The frog shoot game's view: where the shot starts and the mark it aims at.
/// </summary>
public class DiaFrogShootMainView : MonoBehaviour
{
	public Transform shootPoint;

	public Transform point;

	public void changePoint(Transform shootPoint, Transform point)
	{
		this.shootPoint = shootPoint;
		this.point = point;
	}
}
