/*
 * Shows one required Wuping in a slot: its icon and a held/needed count, tinted when the player
 * holds fewer than needed. SetCailiaoEnable fills totalNum, currentNum and currentWp, which
 * ifLoseCailiao and ShowWupingName then read. SetCailiaoDisable resets them to zero and null, so
 * both report nothing until the slot is filled again.
 */
using UnityEngine;
using UnityEngine.UI;

public class CailiaoItem : MonoBehaviour
{
	public void SetCailiaoEnable(Wuping wp, int needNum)
	{
		this.cailiaoImage.gameObject.SetActive(true);
		this.cailiaoImage.sprite = SpriteCache.Instance.LoadIconSprite(wp.icon);
		// The held count is looked up by the first entry of ids when that array has entries,
		// otherwise by id.
		int id = (wp.ids == null || wp.ids.Length <= 0) ? wp.id : wp.ids[0];
		this.totalNum = PlayerDataManager.instance.hasBuildWuping(id);
		this.currentNum = needNum;
		this.cailiaoNum.text = this.totalNum + "/" + needNum;
		if (this.totalNum >= this.currentNum)
		{
			this.cailiaoNum.color = new Color(1f, 1f, 1f);
		}
		else
		{
			this.cailiaoNum.color = new Color(1f, 0.7921569f, 0f);
		}
		this.currentWp = wp;
	}

	public void SetCailiaoDisable()
	{
		this.cailiaoImage.gameObject.SetActive(false);
		this.cailiaoNum.text = string.Empty;
		this.currentWp = null;
		this.totalNum = 0;
		this.currentNum = 0;
	}

	public int ifLoseCailiao()
	{
		if (this.totalNum < this.currentNum)
		{
			// Returns the shortfall, for example 5 needed with 2 held gives 3. It returns zero
			// once the need is met.
			return this.currentNum - this.totalNum;
		}
		return 0;
	}

	public void ShowWupingName()
	{
		if (this.currentWp == null)
		{
			return;
		}
		if (this.totalNum >= this.currentNum)
		{
			TrainTaskManager.instance.ShowText(LanguagesManager.Instance.GetValueByKey(this.currentWp.desc));
		}
		else
		{
			// The lookup key ends in the live counts, for example desc + "_NotEnough_2/5".
			TrainTaskManager.instance.ShowText(LanguagesManager.Instance.GetValueByKey(string.Concat(new object[]
			{
				this.currentWp.desc,
				"_NotEnough_",
				this.totalNum,
				"/",
				this.currentNum
			})));
		}
	}

	public Image cailiaoImage;

	public Text cailiaoNum;

	public Wuping? currentWp;

	private int totalNum;

	private int currentNum;
}
