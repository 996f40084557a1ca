using UnityEngine;
using UnityEngine.UI;

public class IndexCatchItem : MonoBehaviour
{
	public Image catchIcon;

	public Text catchName;

	public GameObject[] catchEnable;

	private Wuping myWuping;

	/// <summary>
	/// Shows the catching tool and, for each thing it can catch, whether it has been caught (1).
	/// </summary>
	public void ShowCatch(Wuping wuping, int[] caught)
	{
		this.myWuping = wuping;
		this.catchIcon.sprite = Resources.Load<Sprite>("WPicon/" + wuping.Types + "/" + wuping.icon);
		this.catchName.text = wuping.GetShowName(wuping.isNew);
		for (int i = 0; i < this.catchEnable.Length; i++)
		{
			// Mark i is on only when caught[i] is 1. Marks past the end of the array stay off, so
			// {1, 0} lights only the first mark.
			this.catchEnable[i].SetActive(i < caught.Length && caught[i] == 1);
		}
	}
}
