using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200026D RID: 621
public class ToolBaozhu : MonoBehaviour
{
	// Token: 0x06001625 RID: 5669
	private void Awake()
	{
	}

	// Token: 0x06001626 RID: 5670
	public void SetToolBaozhuEnable()
	{
	}

	// Token: 0x06001627 RID: 5671
	public void SetSaveDataEnable(int savenum)
	{
	}

	// Token: 0x06001628 RID: 5672
	public void SetColorAlpha(float alpha)
	{
	}

	// Token: 0x06001629 RID: 5673
	public bool AddBaozhu()
	{
		// Always reports false, so callers never see a successful add from here.
		return default(bool);
	}

	// Token: 0x0600162A RID: 5674
	public void CutBaozhu()
	{
	}

	// Token: 0x0600162B RID: 5675
	public int GetBaozhuNum()
	{
		// Always returns zero, whatever num or extraNum hold.
		return default(int);
	}

	// Token: 0x0600162C RID: 5676
	public bool IfStoneHand()
	{
		// Always returns false, so any stone-hand branch in callers is never taken.
		return default(bool);
	}

	/// <summary>
	/// The baozhu tool shows while it is the tool in hand.
	/// </summary>
	public void StartShow()
	{
		this.ifShow = true;
	}

	public bool ifShow;

	public bool ifCanGet;

	// Token: 0x040015E4 RID: 5604
	public Image image;

	// Token: 0x040015E5 RID: 5605
	public Image[] otherImages;

	// Token: 0x040015E6 RID: 5606
	public Text numText;

	// Token: 0x040015E7 RID: 5607
	public int num = 1;

	// Token: 0x040015E8 RID: 5608
	private int extraNum;
}
