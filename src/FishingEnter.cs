/*
 * Decides whether fishing can start and launches the catch coroutine with luck modifiers. Awake
 * sets addLucky and StartFishing sets hourLucky. CanFishing needs a child object or at least one
 * water collider recorded by trigger entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public partial class FishingEnter : MonoBehaviour
{
	private void Awake()
	{
		// The integer Random.Range excludes its maximum, so 17..23 minus 18 gives -1 to 5. This
		// applies only when the named item is owned and the scene name contains "courage";
		// otherwise the value is 0.
		this.addLucky = ((WupData.GetWupByName("courageTeacher2") != null && SceneManager.name.Contains("courage")) ? (UnityEngine.Random.Range(17, 24) - 18) : 0);
	}

	public bool CanFishing()
	{
		return base.transform.childCount > 0 || this.lastWaterHashCode.Count > 0;
	}

	public void StartFishing()
	{
		this.hourLucky = 0;
		try
		{
			// The local hour fraction is rounded up, so 16 matches from just after 15:00 through
			// 16:00. Any exception, such as a missing parent, is swallowed and leaves hourLucky at
			// 0.
			if (Mathf.CeilToInt((float)(DateTime.Now.TimeOfDay.TotalSeconds / 3600.0 % 24.0)) == 16 && this.transform.parent.name == "娃娃公园")
			{
				this.hourLucky = ((WupData.GetWupByName("mammaHat") == null) ? 0 : 10);
			}
		}
		catch
		{
		}
		base.StartCoroutine(this.FishingCatchIt(null));
	}

	public Vector3 GetPositon()
	{
		return new Vector3(base.transform.position.x, base.transform.parent.position.y);
	}

	private void OnTriggerEnter(Collider collider)
	{
		try
		{
			if (collider.name.Contains("InRealWater"))
			{
				// The list is created on first use. Each entry appends a hash code, duplicates
				// included, and nothing here removes them.
				if (this.lastWaterHashCode == null)
				{
					this.lastWaterHashCode = new List<int>();
				}
				this.lastWaterHashCode.Add(collider.gameObject.GetHashCode());
			}
		}
		catch
		{
		}
	}

	public List<int> lastWaterHashCode;

	private int addLucky;

	private int hourLucky;
}
