using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000266 RID: 614
public class DibaoTianxingSkill : MonoBehaviour
{
	// Token: 0x06001601 RID: 5633
	private void Awake()
	{
	}

	// Token: 0x06001602 RID: 5634
	private void Start()
	{
	}

	// Token: 0x06001603 RID: 5635
	private void Update()
	{
	}

	// Token: 0x06001604 RID: 5636
	private void SkillIsOk()
	{
	}

	// Token: 0x06001605 RID: 5637
	private void ShowTimeText()
	{
	}

	// Token: 0x06001606 RID: 5638
	public void ShowTheSkill()
	{
	}

	// Token: 0x040015CF RID: 5583
	public Image icon;

	// Token: 0x040015D0 RID: 5584
	public Text timeText;

	// Token: 0x040015D1 RID: 5585
	private float time;

	// Token: 0x040015D2 RID: 5586
	private float maxTime;

	// Token: 0x040015D3 RID: 5587
	private float djs;
}
