using UnityEngine;

/// <summary>
/// The tutorial's hand, which points at a button of the HUD.
/// </summary>
public class TutorialHandManager : MonoBehaviour
{
	public static TutorialHandManager instance;

	public RectTransform hand;

	private void Awake()
	{
		TutorialHandManager.instance = this;
	}

	public void ShowArrowHand(RectTransform target)
	{
		this.hand.position = target.position;
		this.hand.gameObject.SetActive(true);
	}
}
