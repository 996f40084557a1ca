/*
 * Shows a localized text with a gold price filled in: Init reads the price, adding one outside
 * Simplified Chinese, and InitText puts it in place of %replace%.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class IndexRechargeDoubleItem : MonoBehaviour
{
	public void Init()
	{
		if (GAME.GLOBAL.LangPackage.ListLang.mCurLanguage == SystemLanguage.SimplifiedChinese)
		{
			this.goldNum = (int)Utils.GetDRInt("db_payCost", GAME.GLOBAL.PayEntry, 5);
		}
		else
		{
			// If the read gives 6, players in Simplified Chinese see 6 and all others see 7.
			this.goldNum = 1 + (int)Utils.GetDRInt("db_payCost", GAME.GLOBAL.PayEntry, 5);
		}
		this.InitText();
	}

	private void InitText()
	{
		this.doubleText.text = Utils.GetStringByKey("fuhuo_double").Replace("%replace%", this.goldNum.ToString());
	}

	[SerializeField]
	public int goldNum;

	[SerializeField]
	public Text doubleText;

	[SerializeField]
	public Text oneTimeText;
}
