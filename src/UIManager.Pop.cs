using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The HUD's popups: each opens from its prefab's path over topCanvas and stays in popList, newest
/// last, until it is closed. sound: the popup's sound plays.
/// </summary>
public partial class UIManager
{
	public static UIManager instance;

	public Canvas topCanvas;

	public List<GameObject> popList = new List<GameObject>();

	private void Awake()
	{
		UIManager.instance = this;
	}

	public static UIManager GetInstance()
	{
		return UIManager.instance;
	}

	public GameObject OpenPop(string path, bool sound = true)
	{
		GameObject pop = Object.Instantiate<GameObject>(Resources.Load(path, typeof(GameObject)) as GameObject, this.topCanvas.transform);
		this.popList.Add(pop);
		this.PlayPopSound(sound);
		return pop;
	}

	public void CloseLastTransformPop(bool sound)
	{
		this.ClosePop(this.popList[this.popList.Count - 1], sound);
	}

	/// <summary>
	/// Closes the newest popup, if one is open.
	/// </summary>
	public void TryPopBackCurrent()
	{
		if (this.popList.Count > 0)
		{
			this.CloseLastTransformPop(true);
		}
	}

	public void ClosePop(GameObject pop, bool sound)
	{
		this.popList.Remove(pop);
		Object.Destroy(pop);
		this.PlayPopSound(sound);
	}

	/// <summary>
	/// The newest open panel of that type, or null.
	/// </summary>
	public Component IsPanelInStack(PanelType type)
	{
		for (int i = this.popList.Count - 1; i >= 0; i--)
		{
			WuDingPanel panel = this.popList[i].GetComponent<WuDingPanel>();
			if (panel != null && panel.panelType == type)
			{
				return panel;
			}
		}
		return null;
	}

	private void PlayPopSound(bool sound)
	{
		if (sound)
		{
			AudioManager.instance.Play("popup");
		}
	}
}
