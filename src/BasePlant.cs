using UnityEngine;

// Token: 0x02000263 RID: 611
public class BasePlant : MonoBehaviour
{
	// Token: 0x060015F5 RID: 5621
	public void SetPlantStatus(int status, bool isDead, bool isWorm, bool canCaiji)
	{
		// Each state object of the plant shows its part of the look.
		foreach (PlantState plantState in this.plantStates)
		{
			plantState.SetPlantState(canCaiji, isDead, isWorm, status);
		}
	}

	// Token: 0x040015BB RID: 5563
	public bool needHighTool;

	// Token: 0x040015BC RID: 5564
	public bool needWadiqi;

	// Token: 0x040015BD RID: 5565
	public bool needAx;

	// Token: 0x040015BE RID: 5566
	public PlantState[] plantStates;

	// Token: 0x040015BF RID: 5567
	public GameObject plantEndObj;

	// Token: 0x040015C0 RID: 5568
	public Wuping caijiThing;

	// Token: 0x040015C1 RID: 5569
	public int caijiNum = 1;

	// Token: 0x040015C2 RID: 5570
	public Wuping lastCaijiThing;

	// Token: 0x040015C3 RID: 5571
	public int lastCaijiNum;

	public CalmGrow calmGrow;
}
