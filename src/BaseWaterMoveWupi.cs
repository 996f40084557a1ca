using UnityEngine;

// Token: 0x020002B9 RID: 697
public class BaseWaterMoveWupi : BaseWupi
{
	// Token: 0x04001819 RID: 6169
	private bool shakeStart;

	// Token: 0x0400181A RID: 6170
	private float shakeTime;

	// Token: 0x0400181B RID: 6171
	private float toX;

	// Token: 0x0400181C RID: 6172
	private float toY;

	// Token: 0x0400181D RID: 6173
	private float maxSpeed = 0.02f;

	// Token: 0x0600186C RID: 6252 RVA: 0x00FD5F58 File Offset: 0x00FD5F58
	private void Update()
	{
		if (this.shakeStart)
		{
			// The factor is at least 1, so each frame moves at most deltaTime of the way; extra
			// unlock speed slows the drift.
			float slowness = this.shakeTime * 2f;
			if (slowness <= 1f)
			{
				slowness = 1f;
			}
			float step = Time.deltaTime / (slowness + UnlockData.otherUnlockSpeed() / 100f);
			// The position eases exponentially toward the target, with z following y for depth
			// order.
			float x = base.transform.position.x * (1f - step) + this.toX * step;
			float y = base.transform.position.y * (1f - step) + this.toY * step;
			base.transform.position = new Vector3(x, y, base.transform.position.y);
		}
	}

	// Token: 0x0600186D RID: 6253 RVA: 0x00FD6040 File Offset: 0x00FD6040
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("water") && !this.shakeStart)
		{
			this.shakeStart = true;
			// shakeTime is 0.8 plus a random value between 1.38·scaleY and 2·1.38·scaleY+0.5.
			// Because shakeTime is at least 0.8, the Update factor is always at least 1.6.
			float minExtra = base.transform.localScale.y * 1.38f;
			float max = minExtra * 2f + 0.5f;
			float extra = position.GetRandom(minExtra, max);
			this.shakeTime = 0.8f + extra;
			this.toX = base.transform.position.x + 0.1f;
			this.toY = base.transform.position.y + 0.2f;
			SeaManager sea = Singleton<SeaManager>.Instance;
			bool targetInSea = sea.pointInSea(this.toX, this.toY);
			// The drift target stays offset by (+0.1, +0.2) while that point is sea; otherwise it is
			// moved onto the water collider.
			if (!targetInSea)
			{
				Transform water = collider.transform;
				this.toX = water.position.x;
				this.toY = water.position.y;
				Vector3 localScale = water.localScale;
				// A non-square water area sends the object toward the right edge, then the left
				// edge, then near its vertical centre, taking the first point that is sea.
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
							// Last fallback: the horizontal centre, placed 0.5·scaleY above the
							// collider's centre and then lowered by 0.45.
							this.toX = water.position.x;
							this.toY = water.position.y + localScale.y * 0.5f - 0.45f;
						}
					}
				}
			}
		}
	}
}
