using System.Collections;

public partial class FishingEnter
{
	private IEnumerator FishingCatchIt(object bait)
	{
		yield break;
	}
}
