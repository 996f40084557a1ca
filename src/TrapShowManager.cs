/*
 * Traps come in through AddAnimal or AddAnimalStay and are grouped into one TrapShowing per
 * Wuping. Update runs a cycle: it waits for catches, opens, and shows the first group 0.2 s later.
 * Because showingTime is then set to 0.2, which is already below 4, each later group appears on
 * the next frame. A final 0.2 s countdown clears the list and waits 20 to 25 s. For example, with
 * three groups at 60 fps, items 0, 1 and 2 appear over three frames about 0.2 s in, and the list
 * clears roughly 0.2 s later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gathers trap catches by trap type and shows them one per item slot, with a pause between rounds;
/// this only runs in the level scene.
/// </summary>
public class TrapShowManager : MonoBehaviour
{
	public static TrapShowManager instance;

	public TrapShowItem[] trapItems;

	/// <summary>
	/// Index of the next trapItems slot to fill. Each group in a round uses one slot, so a round
	/// must not hold more groups than trapItems has.
	/// </summary>
	private int showTrapCount;

	private bool opening;

	private List<TrapShowing> traps;

	/// <summary>
	/// While this is above zero, new catches gather but nothing opens.
	/// </summary>
	private float readyShowTime;

	private float showingTime;

	/// <summary>
	/// Becomes true after the first completed round and is never reset, so talk "5206" starts only
	/// once per instance.
	/// </summary>
	private bool showOpen;

	private void Awake()
	{
		TrapShowManager.instance = this;
		this.traps = new List<TrapShowing>();
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Application.loadedLevelName == "GameScene")
		{
			this.ShowAllTraps();
		}
	}

	private void ShowAllTraps()
	{
		if (this.readyShowTime > 0f)
		{
			this.readyShowTime -= Time.deltaTime;
			// If the wait ends with nothing gathered, opening is cleared. The next frame then
			// falls through to the idle branch.
			if (this.readyShowTime <= 0f && this.traps.Count > 0)
			{
				this.opening = true;
				this.showingTime = 4.2f;
			}
			else if (this.traps.Count <= 0)
			{
				this.opening = false;
			}
		}
		else if (!this.opening)
		{
			if (this.traps.Count > 0)
			{
				this.showingTime = 4.2f;
				this.opening = true;
			}
		}
		else if (this.showTrapCount < this.traps.Count)
		{
			this.showingTime -= Time.deltaTime;
			if (this.showingTime <= 4f)
			{
				this.trapItems[this.showTrapCount].ShowTrap(this.traps[this.showTrapCount]);
				this.showTrapCount++;
				this.showingTime = 0.2f;
			}
		}
		else
		{
			this.showingTime -= Time.deltaTime;
			if (this.showingTime <= 0f)
			{
				this.opening = false;
				this.showTrapCount = 0;
				// Catches added during the final countdown are cleared with the rest.
				this.traps.Clear();
				this.readyShowTime = UnityEngine.Random.Range(20f, 25f);
			}
			if (!this.showOpen)
			{
				TukeTalker.StartTalk("5206");
				this.showOpen = true;
			}
		}
	}

	/// <summary>
	/// Non-trap items, where isTrap is 0 or below, are ignored. A catch joins the group with the
	/// same Wuping reference, or starts a new group at the end.
	/// </summary>
	public void AddAnimal(Wuping trap, Vector3 pos, Dictionary<Wuping, int> anis)
	{
		if (trap.isTrap <= 0)
		{
			return;
		}
		for (int i = 0; i < this.traps.Count; i++)
		{
			if (this.traps[i].trapType == trap)
			{
				this.traps[i].posAndNum.Add(new TrapShowing.TrapShowPosAndNum(pos, anis));
				return;
			}
		}
		TrapShowing trapShowing = new TrapShowing(trap);
		this.traps.Add(trapShowing);
		trapShowing.posAndNum.Add(new TrapShowing.TrapShowPosAndNum(pos, anis));
	}

	/// <summary>
	/// Only ProverbyTrap builds count, and only when their logic Wuping is a trap.
	/// </summary>
	public void AddAnimalStay(BuildThing bt, Vector3 pos, Dictionary<Wuping, int> anis)
	{
		if (bt.type != BuildThingType.ProverbyTrap)
		{
			return;
		}
		Wuping logicWuping = bt.GetLogicWuping();
		if (logicWuping.isTrap <= 0)
		{
			return;
		}
		this.AddAnimal(logicWuping, pos, anis);
	}
}
