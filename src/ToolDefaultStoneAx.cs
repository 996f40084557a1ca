using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000270 RID: 624
public class ToolDefaultStoneAx : MonoBehaviour
{
	// Token: 0x06001638 RID: 5688
	public void SetStoneEnable()
	{
	}

	// Token: 0x06001639 RID: 5689
	public void SetSaveDataEnable(int savenum)
	{
	}

	// Token: 0x0600163A RID: 5690
	public void CutStone(int cutnum)
	{
	}

	// Token: 0x0600163B RID: 5691
	private void SetWidth(int nm)
	{
	}

	// Token: 0x040015EF RID: 5615
	public Image loadImage;

	// Token: 0x040015F0 RID: 5616
	private int numMax;

	// Token: 0x040015F1 RID: 5617
	public int num;
}
