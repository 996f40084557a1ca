using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000272 RID: 626
public class ToolDefaultWadiqi : MonoBehaviour
{
	// Token: 0x06001642 RID: 5698
	public void SetStoneEnable()
	{
	}

	// Token: 0x06001643 RID: 5699
	public void SetSaveDataEnable(int savenum)
	{
	}

	// Token: 0x06001644 RID: 5700
	public void CutStone(int cutnum)
	{
	}

	// Token: 0x06001645 RID: 5701
	private void SetWidth(int nm)
	{
	}

	// Token: 0x040015F5 RID: 5621
	public Image loadImage;

	// Token: 0x040015F6 RID: 5622
	private int numMax;

	// Token: 0x040015F7 RID: 5623
	public int num;
}
