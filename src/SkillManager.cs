using System.Collections;
using UnityEngine;

// Token: 0x02000268 RID: 616
public class SkillManager : MonoBehaviour
{
	// Token: 0x0600160E RID: 5646
	private void Awake()
	{
	}

	// Token: 0x0600160F RID: 5647
	private void Start()
	{
	}

	// Token: 0x06001610 RID: 5648
	private IEnumerator LoadSkills()
	{
		// This method is not an iterator and returns null rather than an enumerator, so callers
		// get no skill-loading steps to run. Anything that starts it as a coroutine must not rely
		// on skills being loaded afterwards.
		return null;
	}

	// Token: 0x06001611 RID: 5649
	public void LoadBirdEyesByLaola()
	{
	}

	// Token: 0x06001612 RID: 5650
	private void LoadSkillBirdEyes()
	{
	}

	// Token: 0x06001613 RID: 5651
	public void LoadDibaoTianxing()
	{
	}

	// Token: 0x06001614 RID: 5652
	public void LoadSaint()
	{
	}

	// Token: 0x06001616 RID: 5654
	static SkillManager()
	{
	}

	// Token: 0x040015DA RID: 5594
	public static SkillManager instance;

	// Token: 0x040015DB RID: 5595
	public GameObject birdEyesObj;

	// Token: 0x040015DC RID: 5596
	public GameObject dibaoTianxingObj;

	// Token: 0x040015DD RID: 5597
	public GameObject saintObj;

	// Token: 0x040015DE RID: 5598
	public BirdEyesSkill birdEyes;
}
