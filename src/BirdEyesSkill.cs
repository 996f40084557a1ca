using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000265 RID: 613
public class BirdEyesSkill : MonoBehaviour
{
	// Token: 0x060015F9 RID: 5625
	private void Awake()
	{
	}

	// Token: 0x060015FA RID: 5626
	private void Start()
	{
	}

	// Token: 0x060015FB RID: 5627
	private void Update()
	{
	}

	// Token: 0x060015FC RID: 5628
	private void SkillIsOk()
	{
	}

	// Token: 0x060015FD RID: 5629
	private void ShowTimeText()
	{
	}

	// Token: 0x060015FE RID: 5630
	public void ShowSkillByLaola()
	{
	}

	// Token: 0x060015FF RID: 5631
	public void ShowTheSkill()
	{
	}

	// Token: 0x040015C9 RID: 5577
	public Image icon;

	// Token: 0x040015CA RID: 5578
	public Text timeText;

	// Token: 0x040015CB RID: 5579
	private float time;

	// Token: 0x040015CC RID: 5580
	private float maxTime;

	// Token: 0x040015CD RID: 5581
	private float djs;

	// Token: 0x040015CE RID: 5582
	public AudioSource audioPlay;
}
