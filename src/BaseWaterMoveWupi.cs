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
			float num = this.shakeTime * 2f;
			if (num <= 1f)
			{
				num = 1f;
			}
			float num2 = Time.deltaTime / (num + UnlockData.otherUnlockSpeed() / 100f);
			// The position eases exponentially toward the target, with z following y for depth
			// order.
			float x = base.transform.position.x * (1f - num2) + this.toX * num2;
			float y = base.transform.position.y * (1f - num2) + this.toY * num2;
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
			float num = base.transform.localScale.y * 1.38f;
			float max = num * 2f + 0.5f;
			float random2 = position.GetRandom(num, max);
			this.shakeTime = 0.8f + random2;
			this.toX = base.transform.position.x + 0.1f;
			this.toY = base.transform.position.y + 0.2f;
			SeaManager instance = Singleton<SeaManager>.Instance;
			bool flag = instance.pointInSea(this.toX, this.toY);
			// The drift target stays offset by (+0.1, +0.2) while that point is sea; otherwise it is
			// moved onto the water collider.
			if (!flag)
			{
				Transform transform = collider.transform;
				this.toX = transform.position.x;
				this.toY = transform.position.y;
				Vector3 localScale = transform.localScale;
				// A non-square water area sends the object toward the right edge, then the left
				// edge, then near its vertical centre, taking the first point that is sea.
				if (transform.localScale.x != transform.localScale.y)
				{
					float num2 = 0.1F;
					this.toX = transform.position.x + localScale.x * 0.5f - num2;
					this.toY = transform.position.y + localScale.y * num2;
					if (!instance.pointInSea(this.toX, this.toY))
					{
						this.toX = transform.position.x - localScale.x * 0.5f + num2;
						if (!instance.pointInSea(this.toX, this.toY))
						{
							// Last fallback: the horizontal centre, placed 0.5·scaleY above the
							// collider's centre and then lowered by 0.45.
							this.toX = transform.position.x;
							this.toY = transform.position.y + localScale.y * 0.5f - 0.45f;
						}
					}
				}
			}
		}
	}
}
