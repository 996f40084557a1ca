using UnityEngine;

// Token: 0x02000264 RID: 612
public class PlantState : MonoBehaviour
{
	// Token: 0x060015F7 RID: 5623
	public void SetPlantState(bool canCaiji, bool isDead, bool isWorm, int state)
	{
		// A state object shows only in its own state (-1: in every state), with the plant's look:
		// dead, wormy or well, and its fruit while it can be picked.
		base.gameObject.SetActive(this.myState == -1 || this.myState == state);
		this.normalObj.SetActive(!isDead && !isWorm);
		this.deadObj.SetActive(isDead);
		this.wormObj.SetActive(isWorm && !isDead);
		this.caijiObj.SetActive(canCaiji && !isDead);
	}

	// Token: 0x040015C4 RID: 5572
	public int myState = -1;

	// Token: 0x040015C5 RID: 5573
	public GameObject normalObj;

	// Token: 0x040015C6 RID: 5574
	public GameObject deadObj;

	// Token: 0x040015C7 RID: 5575
	public GameObject wormObj;

	// Token: 0x040015C8 RID: 5576
	public GameObject caijiObj;
}
