/*
 * Drives one level tab of the ranking panel: SetRankingTitle binds the tab to a level and to the
 * IndexRanking panel and shows it unselected, and the isSelect setter switches between the
 * selected and unselected looks. SetRankingTitle must run before ResetLang, SelectThis or
 * isSelect, since they read the panel it stores.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndexRankingTitle : MonoBehaviour
{
	public void SetRankingTitle(int level, IndexRanking index)
	{
		this.indexRanking = index;
		this.sceneImage.sprite = GAME.GLOBAL.GetSceneBackImg(level, false);
		this.sceneTitle.text = GAME.GLOBAL.GetSceneText(level, StrTable.D_map_Day_Pingyuan);
		// The NotSelect call at the end replaces the dayText chosen here with rank_day.
		if (this.myLevel == level)
		{
			this.dayText.text = Utils.GetStringByKey("name_me");
		}
		else
		{
			this.dayText.text = Utils.GetStringByKey("rank_day");
		}
		this.NotSelect();
	}

	public void ResetLang()
	{
		this.sceneTitle.text = GAME.GLOBAL.GetSceneText(this.indexRanking.CurLevel, StrTable.D_map_Day_Pingyuan);
		if (this.myLevel == this.indexRanking.CurLevel)
		{
			this.dayText.text = Utils.GetStringByKey("name_me");
		}
		else
		{
			this.dayText.text = Utils.GetStringByKey("rank_day");
		}
	}

	public void SelectThis()
	{
		this.sceneImage.color = Color.white;
		if (this.myLevel == this.indexRanking.CurLevel)
		{
			this.dayText.text = Utils.GetStringByKey("name_me");
		}
		else
		{
			this.dayText.text = Utils.GetStringByKey("rank_day");
		}
		// A selected tab makes the other images fully transparent; NotSelect gives them the same
		// color at full alpha.
		for (int i = 0; i < this.otherImages.Length; i++)
		{
			this.otherImages[i].color = new Color(0.61f, 0.454705876f, 0.148478481f, 0f);
		}
	}

	public void NotSelect()
	{
		this.sceneImage.color = new Color(0.803921580f, 0.6961116f, 0.2737888f, 1f);
		this.dayText.text = Utils.GetStringByKey("rank_day");
		for (int i = 0; i < this.otherImages.Length; i++)
		{
			this.otherImages[i].color = new Color(0.61f, 0.454705876f, 0.148478481f, 1f);
		}
	}

	/// <summary>
	/// Selecting a tab deselects the other tabs of its panel.
	/// </summary>
	public bool isSelect
	{
		set
		{
			if (value)
			{
				// Passing true also covers inactive tabs and this tab itself, which SelectThis
				// then selects again.
				foreach (IndexRankingTitle title in this.indexRanking.grid.GetComponentsInChildren<IndexRankingTitle>(true))
				{
					title.NotSelect();
				}
				this.SelectThis();
			}
			else
			{
				this.NotSelect();
			}
		}
	}

	[SerializeField]
	public Text dayText;

	[SerializeField]
	public Text sceneTitle;

	[SerializeField]
	public Image sceneImage;

	[SerializeField]
	public int myLevel;

	[SerializeField]
	public Image[] otherImages;

	private IndexRanking indexRanking;
}
