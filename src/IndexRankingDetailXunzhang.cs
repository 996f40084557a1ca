/*
 * Shows one skill's medal in the detail popup: the skill level picks a map entry that names the
 * sprite and the title key, and the medal count sets the progress text, bar and title. The first
 * call also reveals the iconObjs children one by one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexRankingDetailXunzhang : MonoBehaviour
{
	public void SetRankingXunzhang(int cookNum, Dictionary<int, string[]> xunzhangMap)
	{
		// The level's type must be a key of xunzhangMap, or the lookup throws; the entry's first
		// string names the sprite and its third ends the title key.
		int cookTypeByLvl = GAME.GLOBAL.GetCookTypeByLvl(cookNum);
		string[] xunzhang = xunzhangMap[cookTypeByLvl];
		string key = "D_XunZhang_" + xunzhang[2];
		this.xunzhangIcon.sprite = Resources.Load<Sprite>("Sprites/Ui/Ui_ResultImage/xunzhang2/" + xunzhang[0]);
		int cookXunzhangByLvl = GAME.GLOBAL.GetCookXunzhangByLvl(cookNum);
		string chenghu = Utils.GetStringByKey(key);
		// 0 medals show 0/5 and an empty bar; 1 to 5 show 5/5, a 20-wide bar and the title; 6 or
		// more show the count with 枚.
		if (cookXunzhangByLvl < 6)
		{
			if (cookXunzhangByLvl == 0)
			{
				this.jinduText.text = 0 + "/" + 5;
				this.jinduBox.sizeDelta = new Vector2(0f, this.jinduBox.sizeDelta.y);
			}
			else
			{
				this.jinduText.text = 5 + "/" + 5;
				this.jinduBox.sizeDelta = new Vector2(20f, this.jinduBox.sizeDelta.y);
			}
			this.chenghuText.text = chenghu;
		}
		else
		{
			this.jinduText.text = 5 + "/" + 5;
			this.jinduBox.sizeDelta = new Vector2(20f, this.jinduBox.sizeDelta.y);
			this.chenghuText.text = cookXunzhangByLvl + " 枚";
		}
		// The first icon's child acts as the started flag, so later calls skip the reveal;
		// iconObjs needs five entries that each have a child.
		if (this.iconObjs[0].transform.GetChild(0).gameObject.activeSelf)
		{
			return;
		}
		base.StartCoroutine(this.LazyLoadBox());
		this.iconObjs[0].transform.GetChild(0).gameObject.SetActive(true);
	}

	private IEnumerator LazyLoadBox()
	{
		yield return new WaitForSeconds(0.2f);
		this.iconObjs[1].transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.iconObjs[2].transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.iconObjs[3].transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		this.iconObjs[4].transform.GetChild(0).gameObject.SetActive(true);
		yield break;
	}

	[SerializeField]
	public Image xunzhangIcon;

	[SerializeField]
	public RectTransform jinduBox;

	[SerializeField]
	public Text jinduText;

	[SerializeField]
	public Text chenghuText;

	[SerializeField]
	public RectTransform chenghuBox;

	[SerializeField]
	public GameObject[] iconObjs;
}
