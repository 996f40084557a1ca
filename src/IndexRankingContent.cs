/*
 * Fills one leaderboard row from a RankingInfo, then sizes its boxes and sets its medal icons; the
 * entry is either passed in or rebuilt from a description list at the panel's current level. Load
 * runs LoadTheData before InitXunzhang, because InitXunzhang reads the IndexRanking that
 * LoadTheData stores. LoadTheData writes the texts and calls WaitLoad, which sizes the rank, day
 * and score boxes and starts LazyLoadBox to fit them to the row. The loaded entry and the is-you
 * flag are kept so OpenDetail can hand them to the shared detail popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexRankingContent : MonoBehaviour
{
	/// <summary>
	/// LoadTheData has to run first, since it sets selfRanking and myIsYou; when GAME.GLOBAL has no
	/// detail popup, nothing happens.
	/// </summary>
	public void OpenDetail()
	{
		IndexRankingDetail rankingdetail = GAME.GLOBAL.RankingDetail;
		if (rankingdetail != null)
		{
			rankingdetail.ShowDetail(this.selfRanking, this.myIsYou);
		}
	}

	/// <summary>
	/// Marks this row as the player's own.
	/// </summary>
	public void ShowMine()
	{
		this.backImageBox.color = this.myBackColor;
	}

	/// <summary>
	/// The player's rank, so that the row of that rank is shown as theirs.
	/// </summary>
	public void SetMyRank(long ranking, string skinPath)
	{
		this.myRank = ranking;
	}

	/// <summary>
	/// The player's own row; offline it is made from the saved description.
	/// </summary>
	public void InitData(MyRankingInfo data)
	{
		this.Load(data.myRanking, data.selfranking, data.description, true);
	}

	/// <summary>
	/// The row of rank key, made from its description.
	/// </summary>
	public void InitData(string key, List<string> des, string physicall, string motion, string skinPath, Sprite icon, string scoreId)
	{
		// long.Parse throws on a key that is not a whole number. The row counts as the player's
		// only when the key equals myRank, so SetMyRank has to run first; until then myRank is 0.
		long ranking = long.Parse(key);
		this.backImageBox.color = ranking == this.myRank ? this.myBackColor : this.otherBackColor;
		this.Load(null, ranking, des, ranking == this.myRank);
	}

	private void Load(RankingInfo rankingInfo, long ranking, List<string> des, bool isYou)
	{
		IndexRanking index = FindObjectOfType<IndexRanking>();
		this.LoadTheData(rankingInfo ?? RankingInfo.FromDes(ranking, index.CurLevel, des), isYou, index);
		this.InitXunzhang(this.selfRanking);
	}

	/// <summary>
	/// A row of a player without an id shows no rank.
	/// </summary>
	public void SetNoRank()
	{
		this.rankingText.gameObject.SetActive(false);
	}

	public void SetCancel()
	{
		this.rankingText.gameObject.SetActive(true);
	}

	public void LoadTheData(RankingInfo rankingInfo, bool isYou, IndexRanking index)
	{
		this.indexRaning = index;
		this.myIsYou = isYou;
		this.rankingText.text = rankingInfo.Ranking.ToString();
		// The first text of nameText is kept as the template, so reloading a reused row starts
		// from the placeholders again and not from a name already filled in.
		this.nameTemplate = this.nameTemplate ?? this.nameText.text;
		this.nameText.text = this.nameTemplate;
		if (isYou)
		{
			// Every full-width closing bracket gets a full-width comma and the localized name_you
			// text put just before it, so the map placeholder and that text end up inside the same
			// bracket.
			this.nameText.text = this.nameText.text.Replace("）", "，" + Utils.GetStringByKey("name_you") + "）");
		}
		int level = rankingInfo.Level;
		int scene = rankingInfo.Scene;
		string mapName;
		if (scene == 0)
		{
			mapName = Utils.GetStringByKey(StrTable.D_map_Day_Pingyuan, "");
		}
		else if (scene != 1)
		{
			mapName = Utils.GetStringByKey(StrTable.D_map_Day_Ningjing, "");
		}
		else
		{
			mapName = Utils.GetStringByKey(StrTable.D_map_Day_Shamo, "");
		}
		this.nameText.text = this.nameText.text.Replace("%replace%", mapName);
		this.dayText.text = rankingInfo.LiveDay.ToString();
		this.scoreText.text = rankingInfo.Score.ToString();
		this.selfRanking = rankingInfo;
		this.attackAnimalIcon.sprite = GAME.GLOBAL.GetFunctionAnimalIcon(rankingInfo.AnimalId, false);
		this.WaitLoad(level);
	}

	public void WaitLoad(int level)
	{
		// A level of zero or less shows dashes for the score and is sized as level 10; this runs
		// before the guard below, so it applies on every load.
		if (level <= 0)
		{
			level = 10;
			this.scoreText.text = "- - - - ";
		}
		// Widths are set and the coroutine is started only on a row's first load; later loads
		// change the texts but keep the earlier box widths.
		if (this.hasWaitLoad)
		{
			return;
		}
		this.hasWaitLoad = true;
		int textWidth = (int)(this.rankingText.preferredWidth + 10f);
		this.rankingBox.sizeDelta = new Vector2((float)textWidth, this.rankingBox.sizeDelta.y);
		textWidth = (int)(this.nameText.preferredWidth + 10f);
		int boxWidth = (int)((float)textWidth + 20f + this.dayText.preferredWidth + 10f);
		this.dayBox.sizeDelta = new Vector2((float)boxWidth, this.dayBox.sizeDelta.y);
		boxWidth = (int)(this.scoreText.preferredWidth + 20f + 20f + 30f);
		// The score box takes the widest of 60, the score text plus 70, and 130 per level above
		// the first plus 10. Level 3 gives at least 270, and the level-10 fallback gives 1180.
		boxWidth = Mathf.Max(new int[]
		{
			60,
			boxWidth,
			(int)((float)(level - 1) * 130f + 10f)
		});
		this.scoreBox.sizeDelta = new Vector2((float)boxWidth, this.scoreBox.sizeDelta.y);
		base.StartCoroutine(this.LazyLoadBox());
	}

	private IEnumerator LazyLoadBox()
	{
		float widthFinal = ((RectTransform)base.transform).rect.width;
		// Mathf.Min caps the score share at 170, so rankExtra is the row width minus at most 170,
		// and the rank box takes that remainder.
		float rankExtra = ((RectTransform)base.transform).rect.width - Mathf.Min(170f, (float)((int)(this.scoreBox.sizeDelta.x + 170f)));
		// With a non-negative score box width, widthFinal comes out at 170; a 600-wide row gives
		// rankExtra 430, so the rank box grows by 430.
		widthFinal -= rankExtra;
		this.rankingBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, this.rankingBox.sizeDelta.x + rankExtra);
		// The day box is scaled by the same ratio that brings the score box down to widthFinal.
		// The score box is still at its old width here, so this has to run before it is resized.
		this.dayBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, this.dayBox.sizeDelta.x * widthFinal / this.scoreBox.sizeDelta.x);
		this.scoreBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, widthFinal);
		// While the score box is wider than widthFinal, it moves 10% of the way there each frame,
		// and the last call snaps it to the exact width.
		while (this.scoreBox.sizeDelta.x > widthFinal)
		{
			this.scoreBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, Mathf.Lerp(this.scoreBox.sizeDelta.x, widthFinal, 0.1f));
			yield return new WaitForEndOfFrame();
		}
		this.scoreBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, widthFinal);
		yield break;
	}

	private void InitXunzhang(RankingInfo rankingInfo)
	{
		this.cookIcon.sprite = GAME.GLOBAL.GetXunzhangIcon(60, rankingInfo.CookingMax / 2);
		this.plantIcon.sprite = GAME.GLOBAL.GetXunzhangIcon(7, rankingInfo.PlantingMax / 2);
		this.huntIcon.sprite = GAME.GLOBAL.GetXunzhangIcon(0, rankingInfo.HuntMax / 2);
		this.catchIcon.sprite = GAME.GLOBAL.GetXunzhangIcon(13, rankingInfo.CatchMax / 2);
		if (GAME.GLOBAL.LangPackage.ListLang.mCurLanguage == SystemLanguage.SimplifiedChinese)
		{
			// XunzhangIcons holds Simplified Chinese icons at even indices and the others at the
			// next odd one. Jiangbei 1, 2, or 3 and more gives 0, 2 or 4 here and 1, 3 or 5 below;
			// a cooking max of zero gives 6 or 7.
			if (rankingInfo.CookingMax > 0)
			{
				this.jiangbeiIcon.sprite = this.indexRaning.XunzhangIcons[(Mathf.Min(3, rankingInfo.Jiangbei) - 1) * 2];
			}
			else
			{
				this.jiangbeiIcon.sprite = this.indexRaning.XunzhangIcons[6];
			}
		}
		else if (rankingInfo.CookingMax > 0)
		{
			this.jiangbeiIcon.sprite = this.indexRaning.XunzhangIcons[(Mathf.Min(3, rankingInfo.Jiangbei) - 1) * 2 + 1];
		}
		else
		{
			this.jiangbeiIcon.sprite = this.indexRaning.XunzhangIcons[7];
		}
	}

	[SerializeField]
	public Text rankingText;

	[SerializeField]
	public Text nameText;

	[SerializeField]
	public Text dayText;

	[SerializeField]
	public Text scoreText;

	private bool canClick = true;

	private bool hasWaitLoad;

	private int uid;

	[SerializeField]
	public RectTransform rankingBox;

	[SerializeField]
	public RectTransform dayBox;

	[SerializeField]
	public RectTransform scoreBox;

	[SerializeField]
	public Image attackAnimalIcon;

	private RankingInfo selfRanking;

	private Color myBackColor = new Color(0.7843138f, 0.764705896f, 0.505882359f, 1f);

	private Color otherBackColor = new Color(0.627451f, 0.611764729f, 0.404705882f, 1f);

	[SerializeField]
	public Image backImageBox;

	[SerializeField]
	public Image jiangbeiIcon;

	[SerializeField]
	public Image cookIcon;

	[SerializeField]
	public Image plantIcon;

	[SerializeField]
	public Image catchIcon;

	[SerializeField]
	public Image huntIcon;

	private bool myIsYou;

	private IndexRanking indexRaning;

	private string nameTemplate;

	private long myRank;
}
