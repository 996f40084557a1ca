/*
 * Runs the ranking panel of the book. ResetLangContext collects the level tabs under grid, and
 * LoadMyRanking picks a tab, shows the player's own row and starts RequestRanking. That coroutine
 * fetches the ranking from the server when the network is on, or after a one-second wait reads the
 * locally saved ranking for the level. It then passes the result to ShowTheRanking, which fills
 * the player's row and one row per other entry. OpenIndex and CloseIndex hide all rows and the
 * detail view, and CloseIndex also stops pending requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IndexRanking : BaseIndex
{
	public override void OpenIndex()
	{
		// This clears the scene title and icon and hides every row; data reappears only through
		// LoadMyRanking.
		this.sceneTitle.text = "";
		this.imageSceneIcon.sprite = null;
		this.myRankingContent.gameObject.SetActive(false);
		for (int i = 0; i < this.otherRankingList.Count; i++)
		{
			this.otherRankingList[i].gameObject.SetActive(false);
		}
		if (this.rankingDetail != null)
		{
			this.rankingDetail.CloseSkinShow();
			this.rankingDetail.gameObject.SetActive(false);
		}
		this.StopCoroutine("LazySelectTop");
		this.StartCoroutine("LazySelectTop");
	}

	private IEnumerator LazySelectTop()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		this.scroRect.verticalNormalizedPosition = 1f;
		this.scroRect.enabled = false;
		yield break;
	}

	public void ShowTheSceneTitle()
	{
		this.myRankingContent.gameObject.SetActive(false);
		for (int i = 0; i < this.otherRankingList.Count; i++)
		{
			this.otherRankingList[i].gameObject.SetActive(false);
		}
	}

	public override void CloseIndex()
	{
		this.myRankingContent.gameObject.SetActive(false);
		for (int i = 0; i < this.otherRankingList.Count; i++)
		{
			this.otherRankingList[i].gameObject.SetActive(false);
		}
		if (this.rankingDetail != null)
		{
			this.rankingDetail.CloseSkinShow();
			this.rankingDetail.gameObject.SetActive(false);
		}
		// Stopping coroutines here also cancels a pending RequestRanking, so it cannot fill rows
		// after the panel closes.
		this.StopAllCoroutines();
	}

	public override void ResetLangContext()
	{
		if (this.hasOpen)
		{
			this.OpenIndex();
		}
		else
		{
			this.hasOpen = true;
		}
		for (int i = 0; i < this.langTexts.Length; i++)
		{
			if (this.langTexts[i] != null)
			{
				this.langTexts[i].SetLang();
			}
		}
		// Passing true includes inactive tabs. The list is rebuilt on each call, so its order
		// follows the hierarchy under grid.
		this.rankingTitles = new List<IndexRankingTitle>(this.grid.GetComponentsInChildren<IndexRankingTitle>(true));
		this.rankingTitles.ForEach(title => title.SetRankingTitle(title.myLevel, this));
	}

	public void LoadMyRanking(int level)
	{
		AccountInfo account = GlobalVariables.instance.currData.GetAccount();
		this.myRankingContent.ShowMine();
		this.myRankingContent.gameObject.SetActive(true);
		for (int i = 0; i < this.otherRankingList.Count; i++)
		{
			this.otherRankingList[i].gameObject.SetActive(false);
		}
		// Levels 0 to 6 pick the tab at that position, so level 3 selects rankingTitles[3]. Any
		// other level keeps the previous selectThis.
		switch (level)
		{
		case 0:
			this.selectThis = this.rankingTitles[0];
			break;
		case 1:
			this.selectThis = this.rankingTitles[1];
			break;
		case 2:
			this.selectThis = this.rankingTitles[2];
			break;
		case 3:
			this.selectThis = this.rankingTitles[3];
			break;
		case 4:
			this.selectThis = this.rankingTitles[4];
			break;
		case 5:
			this.selectThis = this.rankingTitles[5];
			break;
		case 6:
			this.selectThis = this.rankingTitles[6];
			break;
		}
		this.waitText.gameObject.SetActive(true);
		this.waitText.text = "...";
		// When the network is on and there is an account, that account is used. Otherwise a new
		// AccountInfo carries only the role's skin and title, or Skin_Default and ST01 when there
		// is no role.
		if (GlobalVariables.instance.ifNetOn && account != null)
		{
			this.StartCoroutine(this.RequestRanking(account, level));
			return;
		}
		this.StartCoroutine(this.RequestRanking(new AccountInfo
		{
			skinId = ((!(GlobalVariables.instance.myRole == null)) ? GlobalVariables.instance.myRole.inUsedSkinID : "Skin_Default"),
			titleId = ((!(GlobalVariables.instance.myRole == null)) ? GlobalVariables.instance.myRole.inUsedTitle : "ST01")
		}, level));
	}

	private IEnumerator RequestRanking(AccountInfo account, int level)
	{
		MyRankingInfo data;
		// Created once, under contentGrid, on the first request and kept for later ones.
		if (this.sceneContent == null)
		{
			this.sceneContent = global::UnityEngine.Object.Instantiate<IndexRankingContent>(Resources.Load<IndexRankingContent>(this.sceneContentPrefab), this.contentGrid);
		}
		if (GlobalVariables.instance.ifNetOn)
		{
			WWWForm form = new WWWForm();
			form.AddField("uniqueId", account.uniqueId);
			form.AddField("sceneNum", level);
			// The signature is the MD5 of the level, uniqueId and a fixed suffix joined as text:
			// level 2 with id abc hashes "2abc" followed by the suffix.
			string to_md = MD5.md5(level + account.uniqueId + "SIGN_SALT_PLACEHOLDER");
			form.AddField("to_md", to_md);
			// Posts the form; the yield resumes once the reply has arrived or the request has
			// failed.
			WWW request = new WWW(Net.Instance.host + "bear-api/ds/selectScore", form);
			yield return request;
			// The wait text is hidden whatever the reply was.
			this.waitText.gameObject.SetActive(false);
			data = new MyRankingInfo();
			// A reply that fails to parse is logged and leaves the empty MyRankingInfo made above.
			try
			{
				data = LitJson.JsonMapper.ToObject<MyRankingInfo>(request.text);
			}
			catch (Exception ex)
			{
				Debug.LogError(ex.Message);
			}
			// A failed or empty reply shows my row without a rank, in the account's skin.
			data = data ?? new MyRankingInfo();
			data.skinId = data.skinId ?? account.skinId;
		}
		else
		{
			// When offline, the saved levelRankingInfo is read after a one-second wait. With no
			// saved entry, or a level out of range, only skinId is set.
			yield return new WaitForSeconds(1f);
			data = new MyRankingInfo();
			data.skinId = account.skinId;
			IndexRankingInfo localRankInfo = new IndexRankingInfo();
			if (PlayerPrefs.HasKey("levelRankingInfo"))
			{
				localRankInfo = JsonUtility.FromJson<IndexRankingInfo>(PlayerPrefs.GetString("levelRankingInfo"));
				if (localRankInfo != null)
				{
					// The level must be inside descriptionsFirstQuarter, and every other array
					// must be at least as long, since all are indexed by level. Slot arrays 0 to 7
					// fill keys "1" to "8", so descriptionSlots3 goes to "4", and each motion
					// takes the first string of its list.
					if (level < localRankInfo.descriptionsFirstQuarter.Length)
					{
						data.selfranking = localRankInfo.ranks[level];
						data.titleId = account.titleId;
						data.description = localRankInfo.descriptionsFirstQuarter[level];
						data.descriptionOther = localRankInfo.descriptionsOthers[level];
						data.desDic = new Dictionary<string, List<string>>();
						data.desDic.Add("1", localRankInfo.descriptionSlots0[level].des);
						data.desDic.Add("2", localRankInfo.descriptionSlots1[level].des);
						data.desDic.Add("3", localRankInfo.descriptionSlots2[level].des);
						data.desDic.Add("4", localRankInfo.descriptionSlots3[level].des);
						data.desDic.Add("5", localRankInfo.descriptionSlots4[level].des);
						data.desDic.Add("6", localRankInfo.descriptionSlots5[level].des);
						data.desDic.Add("7", localRankInfo.descriptionSlots6[level].des);
						data.desDic.Add("8", localRankInfo.descriptionSlots7[level].des);
						data.motionDic = new Dictionary<string, string>();
						data.motionDic.Add("1", localRankInfo.motions0[level].des[0]);
						data.motionDic.Add("2", localRankInfo.motions1[level].des[0]);
						data.motionDic.Add("3", localRankInfo.motions2[level].des[0]);
						data.motionDic.Add("4", localRankInfo.motions3[level].des[0]);
						data.motionDic.Add("5", localRankInfo.motions4[level].des[0]);
						data.motionDic.Add("6", localRankInfo.motions5[level].des[0]);
						data.motionDic.Add("7", localRankInfo.motions6[level].des[0]);
						data.motionDic.Add("8", localRankInfo.motions7[level].des[0]);
						data.physicallDic = new Dictionary<string, string>();
						data.physicallDic.Add("1", localRankInfo.physicalls0[level].des);
						data.physicallDic.Add("2", localRankInfo.physicalls1[level].des);
						data.physicallDic.Add("3", localRankInfo.physicalls2[level].des);
						data.physicallDic.Add("4", localRankInfo.physicalls3[level].des);
						data.physicallDic.Add("5", localRankInfo.physicalls4[level].des);
						data.physicallDic.Add("6", localRankInfo.physicalls5[level].des);
						data.physicallDic.Add("7", localRankInfo.physicalls6[level].des);
						data.physicallDic.Add("8", localRankInfo.physicalls7[level].des);
						data.scoreIdDic = new Dictionary<string, string>();
						data.scoreIdDic.Add("1", localRankInfo.scoreIds0[level].id);
						data.scoreIdDic.Add("2", localRankInfo.scoreIds1[level].id);
						data.scoreIdDic.Add("3", localRankInfo.scoreIds2[level].id);
						data.scoreIdDic.Add("4", localRankInfo.scoreIds3[level].id);
						data.scoreIdDic.Add("5", localRankInfo.scoreIds4[level].id);
						data.scoreIdDic.Add("6", localRankInfo.scoreIds5[level].id);
						data.scoreIdDic.Add("7", localRankInfo.scoreIds6[level].id);
						data.scoreIdDic.Add("8", localRankInfo.scoreIds7[level].id);
					}
				}
			}
		}
		this.ShowTheRanking(data, account);
		yield break;
	}

	private void ShowTheRanking(MyRankingInfo data, AccountInfo account)
	{
		// Every other row gets the player's ranking and the itemPath of data.skinId in
		// skinAllsDic. The indexer throws if that skin is not in the dictionary.
		this.otherRankingList.ForEach(delegate(IndexRankingContent f)
		{
			f.SetMyRank(data.ranking, GlobalVariables.instance.shopController.skinAllsDic[data.skinId].itemPath);
		});
		this.myRankingContent.InitData(data);
		// Marks the tab chosen in LoadMyRanking as selected.
		this.selectThis.isSelect = true;
		int index = 0;
		if (data.desDic != null)
		{
			// There is one row per desDic key, in the dictionary's enumeration order. So
			// otherRankingList needs a row for each key (eight from local data), and physicallDic,
			// motionDic and scoreIdDic need the same keys.
			foreach (string key in data.desDic.Keys)
			{
				GlobalData.OtherDataBase.initPriceListDic.TryGetValue(key, out GlobalData.HeroData heroData);
				this.otherRankingList[index].gameObject.SetActive(true);
				this.otherRankingList[index].InitData(key, data.desDic[key], data.physicallDic[key], data.motionDic[key], heroData.skinPath, null, data.scoreIdDic[key]);
				// A score id of "0" shows the row as unranked; any other id shows the cancel
				// state.
				if (data.scoreIdDic[key] == "0")
				{
					this.otherRankingList[index].SetNoRank();
				}
				else
				{
					this.otherRankingList[index].SetCancel();
				}
				index++;
			}
		}
		UnityEngine.Debug.LogError("加载" + base.gameObject.name);
	}

	/// <summary>
	/// Uses the same two-frame wait as LazySelectTop, but scrolls the content list to its top.
	/// </summary>
	private IEnumerator LazySelectContentTop()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		this.scroContentRect.verticalNormalizedPosition = 1f;
		this.scroContentRect.enabled = false;
		yield break;
	}

	/// <summary>
	/// Activates the detail view before InitInfo fills it.
	/// </summary>
	public void OpenRankingDetail(RankingInfo info, bool isYou)
	{
		this.rankingDetail.gameObject.SetActive(true);
		this.rankingDetail.InitInfo(info, isYou);
	}

	public Transform grid;

	public ScrollRect scroRect;

	public LangTextCls[] langTexts;

	private string sceneTitlePrefab = "UI/UI_NewBook/SceneRankItem";

	private List<IndexRankingTitle> rankingTitles = new List<IndexRankingTitle>();

	public IndexRankingTitle selectThis;

	public UnityEngine.UI.Image imageSceneIcon;

	public UnityEngine.UI.Text sceneTitle;

	public IndexRankingContent myRankingContent;

	public List<IndexRankingContent> otherRankingList;

	public UnityEngine.UI.Text waitText;

	private string sceneContentPrefab = "UI/UI_NewBook/SceneRankContentItem";

	private IndexRankingContent sceneContent;

	public Transform contentGrid;

	public ScrollRect scroContentRect;

	public IndexRankingDetail rankingDetail;

	/// <summary>
	/// The trophies of the rows: pairs (simplified Chinese, other languages) for trophies 1 to 3,
	/// then the pair for a row without a best cooking count.
	/// </summary>
	public Sprite[] XunzhangIcons;

	/// <summary>
	/// The level (map) of the chosen tab.
	/// </summary>
	public int CurLevel
	{
		// Needs selectThis to be set, either in the inspector or by LoadMyRanking.
		get
		{
			return this.selectThis.myLevel;
		}
	}
}
