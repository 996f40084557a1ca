using System;
using UnityEngine;

/// <summary>
/// One stat change; num may be negative to lower the stat. Produced, it shows on a free popup of
/// TinengChangeManager at pos above the mouse for 1.5 s, then is released.
/// </summary>
public class TinengChangeEnity
{
		public TinengChange tinengType;
		public float num;
		public float xieLv;
		public Vector3 pos;
		public bool isRelease;
		private TinengChangeItem item;
		private float time;

		public TinengChangeEnity(TinengChange tinengType, float num, float xieLv, Vector3 pos)
		{
			this.tinengType = tinengType;
			this.num = num;
			this.xieLv = xieLv;
			this.pos = pos;
		}

		/// <summary>
		/// The popup shown, or null (and released) when every popup is busy.
		/// </summary>
		public TinengChangeItem Produce(Transform mouseTran)
		{
			this.item = Array.Find(TinengChangeManager.instance.items, i => !i.gameObject.activeSelf);
			if (this.item == null)
			{
				this.isRelease = true;
				return null;
			}
			this.item.gameObject.SetActive(true);
			this.item.transform.position = mouseTran.position + this.pos;
			this.item.SetEnable(null, this.num, this.pos);
			return this.item;
		}

		public void Update()
		{
			this.time += Time.deltaTime;
			if (this.time >= 1.5f && !this.isRelease)
			{
				this.item.gameObject.SetActive(false);
				this.isRelease = true;
			}
		}
}
