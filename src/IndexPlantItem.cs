/*
 * Shows one trap or seed card: ShowTrap stores the Wuping and loads its icon, then ShowTrapText
 * fills the week text and name from it.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndexPlantItem : MonoBehaviour
{
	public void ShowTrap(Wuping seed)
	{
		this.myseed = seed;
		this.trapIcon.sprite = Resources.Load<Sprite>("WPicon/" + this.myseed.Types + "/" + this.myseed.icon);
		this.ShowTrapText();
	}

	public void ShowTrapText()
	{
		// There is nothing to show until ShowTrap has stored a seed.
		if (this.myseed == null)
		{
			return;
		}
		this.weekText.text = this.myseed.GetWeekName();
		this.trapName.text = this.myseed.GetShowName(this.myseed.isNew);
	}

	public Image trapIcon;

	public Text trapName;

	public Text weekText;

	private Wuping myseed;

	public GameObject waterIcon;

	public GameObject healthIcon;
}
