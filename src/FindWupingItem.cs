/*
 * Shows a Wuping's icon with the player's held count out of one, keeps the Wuping, and then
 * activates the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class FindWupingItem : MonoBehaviour
{
	public void SetActive(Wuping wp)
	{
		this.icon.sprite = SpriteCache.Instance.LoadIconSprite(wp.icon);
		int id;
		if (wp.ids != null && wp.ids.Length > 0)
		{
			id = wp.ids[0];
		}
		else
		{
			id = wp.id;
		}
		this.twp = wp;
		this.tip.text = PlayerDataManager.instance.hasBuildWuping(id) + " /" + 1;
		base.gameObject.SetActive(true);
	}

	public void LookAd()
	{
	}

	public Image icon;

	public Text tip;

	private Wuping twp;
}
