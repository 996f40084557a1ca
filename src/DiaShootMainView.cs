using UnityEngine;

/// <summary>
/// The bird shoot game's view: the mark it aims at.
/// </summary>
public class DiaShootMainView : MonoBehaviour
{
	public RectTransform point;

	public void changePoint(RectTransform point)
	{
		this.point = point;
	}
}
