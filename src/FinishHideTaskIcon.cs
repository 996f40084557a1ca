/*
 * Holds an icon and its HideTask. Tapping forwards to the frog shoot main view's finish tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinishHideTaskIcon : MonoBehaviour
{
	public void SetIcon(Sprite sprite, HideTask task)
	{
		this.icon.sprite = sprite;
		this.hideTask = task;
	}

	public void ShowHideTaskFinishTip()
	{
		DialogManager.instance.diaFrogShootMainView.ShowHideTaskFinishTip();
	}

	public Image icon;

	private HideTask hideTask;
}
