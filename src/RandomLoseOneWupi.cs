/*
 * When shown, keeps one random entry of objs and destroys the rest after removing their
 * BoxColliders. Integer Range excludes Length, so any index can be kept, and with fewer than two
 * entries nothing changes.
 */
using System;
using UnityEngine;

public class RandomLoseOneWupi : BaseWupi
{
	public GameObject[] objs;

	private void Start()
	{
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		if (this.objs != null && this.objs.Length > 1)
		{
			int keepIndex = UnityEngine.Random.Range(0, this.objs.Length);
			for (int i = 0; i < this.objs.Length; i++)
			{
				if (i != keepIndex)
				{
					ComponentTools.RemoveComponent<BoxCollider>(this.objs[i]);
					UnityEngine.Object.Destroy(this.objs[i]);
				}
			}
		}
	}
}
