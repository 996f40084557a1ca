/*
 * Holds three static tables that give text for the same 17 LangKey values in English, simplified
 * Chinese and traditional Chinese, in the same key order. LangUtil.GetValue chooses a table by
 * GameData.lang, so a key added to one table must be added to all three, or lookups in the others
 * throw.
 */
using System.Collections.Generic;

public class LangValue
{
	/// <summary>
	/// Some values carry markup that must stay intact in every language: LOTTERY_FREE_TIMES has {0}
	/// and {1} slots for string.Format plus a Unity rich-text color tag, and TORNADO_SCROLL_FAILED
	/// holds "\n" for a line break. SHARE_SUCCESS_TIPS starts with the token "$gold" here.
	/// </summary>
	public static Dictionary<LangKey, string> EnglishMap = new Dictionary<LangKey, string>
	{
		{
			LangKey.UI_CODE_WANKA,
			"Coins on the code"
		},
		{
			LangKey.TORNADO_SCROLL_FAILED,
			"No, no, no, it's useless to read the spell,\nI am now in a 'code' state."
		},
		{
			LangKey.GONG_OPEN_FAILED,
			"Here comes your 'code', codeg code com"
		},
		{
			LangKey.GOLD_NOT_ENOUGH_TITLE,
			"Coins on the code"
		},
		{
			LangKey.GOLD_NOT_ENOUGH_MSG,
			"The code comes into being, it is pitch black."
		},
		{
			LangKey.SUB_CONFIRM,
			"That's ok"
		},
		{
			LangKey.ADD_CRISTAL_2,
			"Code"
		},
		{
			LangKey.ADD_CRISTAL_3,
			"Keep going"
		},
		{
			LangKey.UI_CANCEL,
			"Cancel"
		},
		{
			LangKey.LOTTERY_FREE_TIMES,
			"Chance of free lottery today：<color=#FFD103FF>{0}/{1}</color>"
		},
		{
			LangKey.TOTAL_ADS,
			"Total times to view the ad: "
		},
		{
			LangKey.SHARE_SUCCESS_TIPS,
			"$gold code oh!"
		},
		{
			LangKey.CHECK_VERSION_ERROR,
			"Could not get version data, please try again later!"
		},
		{
			LangKey.SHARE_COUNTDOWN_TIP,
			"Please slow down!"
		},
		{
			LangKey.SHARE_NO_ADS,
			"No share content is configured, please contact your GM!"
		},
		{
			LangKey.CRISTAL_NOT_ENOUGH_SERIAL,
			"You can't get ads and codes!"
		},
		{
			LangKey.OUT_TOP_TIP,
			"No code for filling!"
		}
	};

	/// <summary>
	/// SHARE_SUCCESS_TIPS starts with "$yuanbao" here rather than "$gold", so any replacement of
	/// that token must handle each language's spelling.
	/// </summary>
	public static Dictionary<LangKey, string> ChineseMap = new Dictionary<LangKey, string>
	{
		{
			LangKey.UI_CODE_WANKA,
			"码上的金币"
		},
		{
			LangKey.TORNADO_SCROLL_FAILED,
			"不要，不要，不要，读咒语没有用, \n我现在处于“码”状态。"
		},
		{
			LangKey.GONG_OPEN_FAILED,
			"来了你的“码”，码码码"
		},
		{
			LangKey.GOLD_NOT_ENOUGH_TITLE,
			"码上的金币"
		},
		{
			LangKey.GOLD_NOT_ENOUGH_MSG,
			"码来了，一片漆黑。"
		},
		{
			LangKey.SUB_CONFIRM,
			"还可以吧"
		},
		{
			LangKey.ADD_CRISTAL_2,
			"码"
		},
		{
			LangKey.ADD_CRISTAL_3,
			"坚持下去"
		},
		{
			LangKey.UI_CANCEL,
			"算了吧"
		},
		{
			LangKey.LOTTERY_FREE_TIMES,
			"今日免费抽奖机会：<color=#FFD103FF>{0}/{1}</color>"
		},
		{
			LangKey.TOTAL_ADS,
			"总共观看广告次数:"
		},
		{
			LangKey.SHARE_SUCCESS_TIPS,
			"$yuanbao码啊！"
		},
		{
			LangKey.CHECK_VERSION_ERROR,
			"未能获取到版本数据,请稍后重试!"
		},
		{
			LangKey.SHARE_COUNTDOWN_TIP,
			"请稍后！"
		},
		{
			LangKey.SHARE_NO_ADS,
			"暂未配置分享内容,请联系你的GM!"
		},
		{
			LangKey.CRISTAL_NOT_ENOUGH_SERIAL,
			"删了重玩换手机"
		},
		{
			LangKey.OUT_TOP_TIP,
			"没有码可以填充！"
		}
	};

	/// <summary>
	/// Traditional-character counterpart of ChineseMap, with the same keys; its SHARE_SUCCESS_TIPS
	/// value starts with "$元寶" instead of "$yuanbao".
	/// </summary>
	public static Dictionary<LangKey, string> ChineseFantiMap = new Dictionary<LangKey, string>
	{
		{
			LangKey.UI_CODE_WANKA,
			"碼上的金幣"
		},
		{
			LangKey.TORNADO_SCROLL_FAILED,
			"不要，不要，不要，讀咒語沒有用，\n我現在處於“碼”狀態。"
		},
		{
			LangKey.GONG_OPEN_FAILED,
			"來了你的“碼”，碼碼碼"
		},
		{
			LangKey.GOLD_NOT_ENOUGH_TITLE,
			"碼上的金幣"
		},
		{
			LangKey.GOLD_NOT_ENOUGH_MSG,
			"碼來了，一片漆黑。"
		},
		{
			LangKey.SUB_CONFIRM,
			"還可以吧"
		},
		{
			LangKey.ADD_CRISTAL_2,
			"碼"
		},
		{
			LangKey.ADD_CRISTAL_3,
			"堅持下去"
		},
		{
			LangKey.UI_CANCEL,
			"算了吧"
		},
		{
			LangKey.LOTTERY_FREE_TIMES,
			"今日免費抽獎機會：<color=#FFD103FF>{0}/{1}</color>"
		},
		{
			LangKey.TOTAL_ADS,
			"總共觀看廣告次數:"
		},
		{
			LangKey.SHARE_SUCCESS_TIPS,
			"$元寶碼啊！"
		},
		{
			LangKey.CHECK_VERSION_ERROR,
			"未能獲取到版本數據,請稍後重試!"
		},
		{
			LangKey.SHARE_COUNTDOWN_TIP,
			"請稍後！"
		},
		{
			LangKey.SHARE_NO_ADS,
			"暫未配置分享內容,請聯系你的GM!"
		},
		{
			LangKey.CRISTAL_NOT_ENOUGH_SERIAL,
			"刪了重玩換手機"
		},
		{
			LangKey.OUT_TOP_TIP,
			"沒有碼可以填充！"
		}
	};
}
