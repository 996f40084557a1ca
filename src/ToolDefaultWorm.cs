using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000273 RID: 627
public class ToolDefaultWorm : MonoBehaviour
{
	// Token: 0x06001647 RID: 5703
	public void SetStoneEnable()
	{
	}

	// Token: 0x06001648 RID: 5704
	public void SetSaveDataEnable(int savenum)
	{
	}

	// Token: 0x06001649 RID: 5705
	public void CutStone(int cutnum)
	{
	}

	// Token: 0x0600164A RID: 5706
	private void SetWidth(int nm)
	{
	}

	// Token: 0x040015F8 RID: 5624
	public Image loadImage;

	// Token: 0x040015F9 RID: 5625
	private int numMax;

	// Token: 0x040015FA RID: 5626
	public int num;
}
