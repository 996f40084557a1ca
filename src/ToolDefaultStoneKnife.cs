using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000271 RID: 625
public class ToolDefaultStoneKnife : MonoBehaviour
{
	// Token: 0x0600163D RID: 5693
	public void SetStoneEnable()
	{
	}

	// Token: 0x0600163E RID: 5694
	public void SetSaveDataEnable(int savenum)
	{
	}

	// Token: 0x0600163F RID: 5695
	public void CutStone(int cutnum)
	{
	}

	// Token: 0x06001640 RID: 5696
	private void SetWidth(int nm)
	{
	}

	// Token: 0x040015F2 RID: 5618
	public Image loadImage;

	// Token: 0x040015F3 RID: 5619
	private int numMax;

	// Token: 0x040015F4 RID: 5620
	public int num;
}
