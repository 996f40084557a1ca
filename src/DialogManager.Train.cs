using System;
using UnityEngine;

public partial class DialogManager
{
	/// <summary>
	/// The main view, with the training's task finish tip.
	/// </summary>
	public DiaMainView diaMainView;

	/// <summary>
	/// The shoot views are open only while their shoot game runs; none is open here.
	/// </summary>
	[NonSerialized]
	public DiaShootMainView diaShootMainView;

	[NonSerialized]
	public DiaFrogShootMainView diaFrogShootMainView;

	public GameObject sleepTip;

	public void ShowSleepTip()
	{
		this.sleepTip.SetActive(true);
	}
}
