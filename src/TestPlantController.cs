using UnityEngine;

// Token: 0x0200026C RID: 620
public class TestPlantController : MonoBehaviour
{
	// Token: 0x0600161F RID: 5663
	public void SetOverDay()
	{
	}

	// Token: 0x06001620 RID: 5664
	public void SetSunDay()
	{
	}

	// Token: 0x06001621 RID: 5665
	public void SetSmallRain()
	{
	}

	// Token: 0x06001622 RID: 5666
	public void SetMiddleRain()
	{
	}

	// Token: 0x06001623 RID: 5667
	public void SetBigRain()
	{
	}
}
