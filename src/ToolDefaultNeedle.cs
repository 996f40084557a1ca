using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200026F RID: 623
public class ToolDefaultNeedle : MonoBehaviour
{
	// Token: 0x06001633 RID: 5683
	public void SetStoneEnable()
	{
	}

	// Token: 0x06001634 RID: 5684
	public void SetSaveDataEnable(int savenum)
	{
	}

	// Token: 0x06001635 RID: 5685
	public void CutStone(int cutnum)
	{
	}

	// Token: 0x06001636 RID: 5686
	private void SetWidth(int nm)
	{
	}

	// Token: 0x040015EC RID: 5612
	public Image loadImage;

	// Token: 0x040015ED RID: 5613
	private int numMax;

	// Token: 0x040015EE RID: 5614
	public int num;
}
