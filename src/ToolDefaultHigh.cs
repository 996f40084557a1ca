using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200026E RID: 622
public class ToolDefaultHigh : MonoBehaviour
{
	// Token: 0x0600162E RID: 5678
	public void SetStoneEnable()
	{
	}

	// Token: 0x0600162F RID: 5679
	public void SetSaveDataEnable(int savenum)
	{
	}

	// Token: 0x06001630 RID: 5680
	public void CutStone(int cutnum)
	{
	}

	// Token: 0x06001631 RID: 5681
	private void SetWidth(int nm)
	{
	}

	public void Open()
	{
		base.gameObject.SetActive(true);
	}

	// Token: 0x040015E9 RID: 5609
	public Image loadImage;

	// Token: 0x040015EA RID: 5610
	private int numMax;

	// Token: 0x040015EB RID: 5611
	public int num;
}
