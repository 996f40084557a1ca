using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000267 RID: 615
public class SaintSkill : MonoBehaviour
{
	// Token: 0x06001608 RID: 5640
	private void Start()
	{
	}

	// Token: 0x06001609 RID: 5641
	private void Update()
	{
	}

	// Token: 0x0600160A RID: 5642
	private void SkillIsOk()
	{
	}

	// Token: 0x0600160B RID: 5643
	private void ShowTimeText()
	{
	}

	// Token: 0x0600160C RID: 5644
	public void ShowTheSkill()
	{
	}

	// Token: 0x040015D4 RID: 5588
	public Image icon;

	// Token: 0x040015D5 RID: 5589
	public Text timeText;

	// Token: 0x040015D6 RID: 5590
	private float time;

	// Token: 0x040015D7 RID: 5591
	private float maxTime;

	// Token: 0x040015D8 RID: 5592
	private float djs;

	// Token: 0x040015D9 RID: 5593
	public AudioSource dupaiSound;
}
