/*
 * Fills the ranking detail popup from one RankingInfo, the same entry a list row hands over
 * through ShowDetail. ShowDetail writes the texts and icons and sizes the rank, day and score
 * boxes from their text widths as a list row does. It then fills the skill medals and the
 * five-axis polygon and starts LazyLoadBox to fit the boxes inside frontObj. InitInfo only calls
 * ShowDetail, and CloseDetail hides the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexRankingDetail : MonoBehaviour
{
	public void ShowDetail(RankingInfo rankingInfo, bool isYou)
	{
		this.rankingText.text = rankingInfo.Ranking.ToString();
		if (isYou)
		{
			this.nameText.text = rankingInfo.Name + "，" + Utils.GetStringByKey("name_you");
		}
		else
		{
			this.nameText.text = rankingInfo.Name;
		}
		this.scoreText.text = rankingInfo.Score.ToString();
		this.dayText.text = rankingInfo.LiveDay.ToString();
		// Jiangbei is shifted down by one before the achievement icon lookup, so a value of 1 asks
		// for icon 0.
		this.jiangbeiIcon.sprite = GAME.GLOBAL.GetTuxingAchieveIcon(rankingInfo.Jiangbei - 1);
		this.attackAnimalIcon.sprite = GAME.GLOBAL.GetFunctionAnimalIcon(rankingInfo.AnimalId, false);
		this.isYouObj.SetActive(isYou);
		this.sceneIcon.sprite = GAME.GLOBAL.GetSceneBackImg(rankingInfo.Scene, false);
		int scene = rankingInfo.Scene;
		// Scene 0 shows the Pingyuan name and 1 the Shamo name; any other value, negative ones
		// included, shows the Ningjing name.
		if (scene == 0)
		{
			this.sceneNameText.text = Utils.GetStringByKey(StrTable.D_map_Day_Pingyuan, "");
		}
		else if (scene != 1)
		{
			this.sceneNameText.text = Utils.GetStringByKey(StrTable.D_map_Day_Ningjing, "");
		}
		else
		{
			this.sceneNameText.text = Utils.GetStringByKey(StrTable.D_map_Day_Shamo, "");
		}
		int textWidth = (int)(this.rankingText.preferredWidth + 10f);
		this.rankingBox.sizeDelta = new Vector2((float)textWidth, this.rankingBox.sizeDelta.y);
		textWidth = (int)(this.nameText.preferredWidth + 10f);
		int boxWidth = (int)((float)textWidth + 20f + this.dayText.preferredWidth + 10f);
		this.dayBox.sizeDelta = new Vector2((float)boxWidth, this.dayBox.sizeDelta.y);
		boxWidth = (int)(this.scoreText.preferredWidth + 20f + 20f + 30f);
		int level = rankingInfo.Level;
		// The score text is measured above before the dashes replace it, so the dashes don't widen
		// the box. A level of zero or less is sized as level 10, which makes the box 1180 wide.
		if (level <= 0)
		{
			level = 10;
			this.scoreText.text = "- - - - ";
		}
		boxWidth = Mathf.Max(new int[]
		{
			60,
			boxWidth,
			(int)((float)(level - 1) * 130f + 10f)
		});
		this.scoreBox.sizeDelta = new Vector2((float)boxWidth, this.scoreBox.sizeDelta.y);
		this.InitWangzhuangTu(rankingInfo);
		base.StartCoroutine(this.LazyLoadBox());
	}

	public void InitInfo(RankingInfo rankingInfo, bool isYou)
	{
		this.ShowDetail(rankingInfo, isYou);
	}

	/// <summary>
	/// Hides the player's skin; this popup shows none.
	/// </summary>
	public void CloseSkinShow()
	{
	}

	private IEnumerator LazyLoadBox()
	{
		// Because rankExtra is frontObj's width less 170, widthFinal ends at 130. For example, a
		// 700-wide front gives rankExtra 530 and a 130-wide score box.
		float widthFinal = this.frontObj.GetComponent<RectTransform>().rect.width - 40f;
		float rankExtra = this.frontObj.GetComponent<RectTransform>().rect.width - Mathf.Min(170f, (float)((int)(this.scoreBox.sizeDelta.x + 170f)));
		widthFinal -= rankExtra;
		this.rankingBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, this.rankingBox.sizeDelta.x + rankExtra);
		// The day box is resized from the score box's width before that width is changed.
		this.dayBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, this.dayBox.sizeDelta.x * widthFinal / this.scoreBox.sizeDelta.x);
		this.scoreBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, widthFinal);
		while (this.scoreBox.sizeDelta.x > widthFinal)
		{
			this.scoreBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, Mathf.Lerp(this.scoreBox.sizeDelta.x, widthFinal, 0.1f));
			yield return new WaitForEndOfFrame();
		}
		this.scoreBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, widthFinal);
		yield break;
	}

	public void CloseDetail()
	{
		base.gameObject.SetActive(false);
	}

	private void InitWangzhuangTu(RankingInfo rankingInfo)
	{
		// Each medal row gets the raw skill level and the medal map for the same number that a
		// list row passes for that skill.
		this.cookXunzhang.SetRankingXunzhang(rankingInfo.Cooking, GAME.GLOBAL.GetXunzhangMap(60));
		this.plantXunzhang.SetRankingXunzhang(rankingInfo.Planting, GAME.GLOBAL.GetXunzhangMap(7));
		this.huntXunzhang.SetRankingXunzhang(rankingInfo.Hunt, GAME.GLOBAL.GetXunzhangMap(0));
		this.catchXunzhang.SetRankingXunzhang(rankingInfo.Catch, GAME.GLOBAL.GetXunzhangMap(13));
		this.dieText.text = rankingInfo.Death.ToString();
		// Each radar axis is the skill max divided by 150 and clamped to 0.01–0.99, so 75 gives
		// 0.5, 0 gives 0.01 and 200 gives 0.99. Deaths are divided by 50, so 10 deaths give 0.2.
		this.polyImage.myRange[0] = Mathf.Clamp(rankingInfo.CookingMax / 5f / 30f, 0.01f, 0.99f);
		this.polyImage.myRange[1] = Mathf.Clamp(rankingInfo.PlantingMax / 5f / 30f, 0.01f, 0.99f);
		this.polyImage.myRange[2] = Mathf.Clamp(rankingInfo.HuntMax / 5f / 30f, 0.01f, 0.99f);
		this.polyImage.myRange[3] = Mathf.Clamp(rankingInfo.CatchMax / 5f / 30f, 0.01f, 0.99f);
		this.polyImage.myRange[4] = Mathf.Clamp(rankingInfo.Death / 50f, 0.01f, 0.99f);
	}

	[SerializeField]
	public Text rankingText;

	[SerializeField]
	public Text nameText;

	[SerializeField]
	public Text dayText;

	[SerializeField]
	public Text scoreText;

	[SerializeField]
	public Image sceneIcon;

	[SerializeField]
	public Text sceneNameText;

	[SerializeField]
	public RectTransform rankingBox;

	[SerializeField]
	public RectTransform dayBox;

	[SerializeField]
	public RectTransform scoreBox;

	[SerializeField]
	public Image jiangbeiIcon;

	[SerializeField]
	public Image attackAnimalIcon;

	[SerializeField]
	public GameObject isYouObj;

	[SerializeField]
	public GameObject backObj;

	[SerializeField]
	public GameObject frontObj;

	[SerializeField]
	public IndexRankingDetailXunzhang cookXunzhang;

	[SerializeField]
	public IndexRankingDetailXunzhang plantXunzhang;

	[SerializeField]
	public IndexRankingDetailXunzhang huntXunzhang;

	[SerializeField]
	public IndexRankingDetailXunzhang catchXunzhang;

	[SerializeField]
	public Text dieText;

	private float shengchunMax;

	private float huntMax;

	private float catchMax;

	private float plantMax;

	private float cookMax;

	private float middleMin = 10f;

	[SerializeField]
	public PolygonImage polyImage;
}
