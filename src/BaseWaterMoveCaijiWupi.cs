using UnityEngine;

// Token: 0x020002B8 RID: 696
public partial class BaseWaterMoveCaijiWupi : BaseCaijiWupi
{
	// Token: 0x04001814 RID: 6164
	private bool shakeStart;

	// Token: 0x04001815 RID: 6165
	private float shakeTime;

	// Token: 0x04001816 RID: 6166
	private float toX;

	// Token: 0x04001817 RID: 6167
	private float toY;

	// Token: 0x04001818 RID: 6168
	private float maxSpeed = 0.02f;

	// Token: 0x06001868 RID: 6248 RVA: 0x00FD5B8C File Offset: 0x00FD5B8C
	private void Update()
	{
		if (this.shakeStart)
		{
			// The factor is at least 1. Adding the speed terms lowers the step per frame, so
			// higher speeds make the drift slower. For example, shakeTime 1.3 gives 2.6; with no
			// speed bonuses and a deltaTime of 0.026, each frame moves 1% of the way toward the
			// target.
			float slowness = this.shakeTime * 2f;
			if (slowness <= 1f)
			{
				slowness = 1f;
			}
			float step = Time.deltaTime / (slowness + this.wpSpeed / 100f + this.unLockSpeed / 100f + UnlockData.otherUnlockSpeed() / 100f);
			// This is an exponential ease toward (toX, toY), with z set to y for depth order.
			float x = base.transform.position.x * (1f - step) + this.toX * step;
			float y = base.transform.position.y * (1f - step) + this.toY * step;
			base.transform.position = new Vector3(x, y, base.transform.position.y);
		}
	}

	// Token: 0x06001869 RID: 6249 RVA: 0x00FD5C74 File Offset: 0x00FD5C74
	private void OnTriggerEnter(Collider collider)
	{
		// Drift starts once per water contact, and only if a wupingPrefab exists.
		if (collider.CompareTag("water") && !this.shakeStart && this.wupingPrefab != null)
		{
			this.shakeStart = true;
			// shakeTime is 0.8 plus a random value between 1.38·scaleY and twice that plus 0.5.
			// With scaleY 1, the random part falls between 1.38 and 3.26.
			float minExtra = base.transform.localScale.y * 1.38f;
			float max = minExtra * 2f + 0.5f;
			float extra = position.GetRandom(minExtra, max);
			this.shakeTime = 0.8f + extra;
			this.toX = base.transform.position.x + 0.1f;
			this.toY = base.transform.position.y + 0.2f;
			SeaManager sea = Singleton<SeaManager>.Instance;
			bool targetInSea = sea.pointInSea(this.toX, this.toY);
			bool pointInSea = sea.pointInSea(base.transform.position.x, base.transform.position.y);
			// A nudged point off the sea moves the target onto the water collider.
			if (!targetInSea)
			{
				Transform water = collider.transform;
				this.toX = water.position.x;
				this.toY = water.position.y;
				Vector3 localScale = water.localScale;
				// For a stretched water collider, the target moves toward the right edge, then the
				// left edge, then the vertical centre shifted by 0.5·scaleY minus 0.45, whichever
				// point is sea first.
				if (water.localScale.x != water.localScale.y)
				{
					float edgeInset = 0.1F;
					this.toX = water.position.x + localScale.x * 0.5f - edgeInset;
					this.toY = water.position.y + localScale.y * edgeInset;
					if (!sea.pointInSea(this.toX, this.toY))
					{
						this.toX = water.position.x - localScale.x * 0.5f + edgeInset;
						if (!sea.pointInSea(this.toX, this.toY))
						{
							this.toX = water.position.x;
							this.toY = water.position.y + localScale.y * 0.5f - 0.45f;
						}
					}
				}
				// An object that entered water from a non-sea point has a 0.1 chance passed to
				// brokenProbability.
				if (!pointInSea)
				{
					this.wupingPrefab.brokenProbability(0.1f);
				}
			}
		}
	}

	// Token: 0x0600186A RID: 6250 RVA: 0x00FD5E7C File Offset: 0x00FD5E7C
	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag("water"))
		{
			// Leaving water stops the drift, resets the animation speed and stops the object.
			this.shakeStart = false;
			this.wsSpeed.animSpeed = 1f;
			this.Stop();
		}
	}
}
