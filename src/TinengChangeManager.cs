/*
 * Shows floating change markers. SetTinengChange wraps each positive change in a TinengChangeEnity
 * and produces it at a hidden transform that follows the mouse in world space. Update ticks every
 * live entity and removes those that report isRelease.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using UnityEngine;

public class TinengChangeManager : MonoBehaviour
{
	public static TinengChangeManager instance;

	public TinengChangeItem[] items;

	private Transform mouseTran;

	private Dictionary<TinengChange, Sprite> tinengSprites;

	private List<TinengChangeEnity> tinengList;

	private float showTime;

	private void Awake()
	{
		TinengChangeManager.instance = this;
		this.tinengList = new List<TinengChangeEnity>();
		this.mouseTran = new GameObject("mouseTran").transform;
		this.mouseTran.SetParent(base.transform, false);
	}

	private void Start()
	{
	}

	private void Update()
	{
		// Nothing moves while GlobalSwitch.canUpdate is false, neither the entities nor the mouse
		// follower.
		if (!GlobalSwitch.canUpdate)
		{
			return;
		}
		// Walks the list backwards, so RemoveAt does not skip the entry after a removed one.
		for (int i = this.tinengList.Count - 1; i >= 0; i--)
		{
			TinengChangeEnity change = this.tinengList[i];
			change.Update();
			if (change.isRelease)
			{
				this.tinengList.RemoveAt(i);
			}
		}
		if (this.mouseTran != null)
		{
			this.mouseTran.position = CameraManager.instance.mainCamera.ScreenToWorldPoint(Input.mousePosition);
		}
	}

	private bool ProduceItem(TinengChangeEnity change)
	{
		if (this.mouseTran == null)
		{
			return false;
		}
		change.Produce(this.mouseTran);
		this.tinengList.Add(change);
		// The entity is kept in the list even when this returns false.
		return change.pos != null;
	}

	private Sprite GetSpriteRender(TinengChange change)
	{
		return null;
	}

	public void SetTinengChange(TinengChange type, float num)
	{
		float xieLv = 0f;
		if (TinengManager.instance != null)
		{
			xieLv = TinengManager.instance.GetXieLv();
		}
		// Zero or negative amounts make no marker.
		if (num > 0f)
		{
			if (this.ProduceItem(new TinengChangeEnity(type, num, xieLv, new Vector3(0f, 30f, 0f))))
			{
				this.showTime = 1.5f;
			}
		}
	}
}
