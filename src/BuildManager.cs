using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build menu controller, reached by other scripts through the static instance field. Its seven
/// lists hold a row for each thing of the level's place (BasePlace.ListObjCanBuild) that has a
/// recipe; a row shows the thing's detail with each material owned/needed, and StartBuild makes
/// it when no material is short.
/// </summary>
public partial class BuildManager : MonoBehaviour
{
	/// <summary>
	/// Shared reference used by other scripts; only one BuildManager can be stored here at a time.
	/// </summary>
	public static BuildManager instance;
	public GameObject mengban;
	public GameObject boxMune;
	public GameObject box1List;
	public GameObject box2List;
	public GameObject box3List;
	public GameObject box4List;
	public GameObject box5List;
	public GameObject box6List;
	public GameObject box7List;
	public GameObject buildDetail;
	private BuildEnity buildInfo;
	public Image buildHeader;
	public Text buildName;
	public Text buildIntro;
	public CailiaoItem[] cailiaoItems;
	public TinengItem[] tinengItems;
	public GameObject needStoneKnife;
	public Image needStoneKnifeImage;
	public NeedCailiaoEnity[] needEnitys;
	public int openTag;
	private bool selectBox;
	private float selectBoxTime;
	public Image[] boxImages;
	public GameObject hideBoxBtn;
	public bool isOpen;
	public RectTransform dalongxiRect;
	private int extraThrowNum;
	private float menuShowTimeMax;
	private float menuShowTime;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		this.CloseBigMenuBox();
	}

	private IEnumerator LoadToolHasSelect()
	{
		return null;
	}

	private void Update()
	{
	}

	private void HideMenuBox()
	{
	}

	public void ShowBigMenuBox()
	{
		this.isOpen = true;
		this.mengban.SetActive(true);
		this.boxMune.SetActive(true);
		this.ShowBox1List();
	}

	private void MenuBoxCome()
	{
	}

	public void HideAllItems()
	{
		foreach (GameObject panel in this.Lists())
		{
			panel.SetActive(false);
		}
		this.buildDetail.SetActive(false);
	}

	public void CloseBigMenuBox()
	{
		this.isOpen = false;
		this.mengban.SetActive(false);
		this.boxMune.SetActive(false);
		this.HideAllItems();
	}

	private GameObject[] Lists()
	{
		return new GameObject[] { this.box1List, this.box2List, this.box3List, this.box4List, this.box5List, this.box6List, this.box7List };
	}

	/// <summary>
	/// Shows list tag (1 to 7) alone, its tab marked.
	/// </summary>
	private void ShowBoxList(int tag)
	{
		this.HideAllItems();
		this.openTag = tag;
		this.Lists()[tag - 1].SetActive(true);
		for (int i = 0; i < this.boxImages.Length; i++)
		{
			this.boxImages[i].color = i == tag - 1 ? Color.white : new Color(0.5f, 0.5f, 0.5f, 1f);
		}
	}

	public void ShowBox1List()
	{
		this.ShowBoxList(1);
	}

	public void ShowBox2List()
	{
		this.ShowBoxList(2);
	}

	public void ShowBox3List()
	{
		this.ShowBoxList(3);
	}

	public void ShowBox4List()
	{
		this.ShowBoxList(4);
	}

	public void ShowBox5List()
	{
		this.ShowBoxList(5);
	}

	public void ShowBox6List()
	{
		this.ShowBoxList(6);
	}

	public void ShowBox7List()
	{
		this.ShowBoxList(7);
	}

	private void ShowBox5ListAuto()
	{
	}

	/// <summary>
	/// The detail of the build thing id: its name, text, tool and each material owned/needed.
	/// </summary>
	public void ShowBuildDetail(int id)
	{
		BuildThing bt = (BuildThing)id;
		this.buildInfo = BuildThingManager.instance.GetBuildEnity(bt);
		this.buildDetail.SetActive(true);
		this.buildHeader.sprite = SpriteCache.Instance.LoadIconSprite(bt.ToString());
		this.buildName.text = Events.Data.LangData.instance.GetStringByKey(bt.ToString());
		this.buildIntro.text = Events.Data.LangData.instance.GetStringByKey(bt + "_intro");
		this.needStoneKnife.SetActive(this.buildInfo.needStoneKnife);
		this.ReCountCailiaoIcons();
		this.CheckIfLoseCailiao();
	}

	/// <summary>
	/// Marks each material that is short.
	/// </summary>
	public void CheckIfLoseCailiao()
	{
		for (int i = 0; i < this.needEnitys.Length && i < this.cailiaoItems.Length; i++)
		{
			this.needEnitys[i].gameObject.SetActive(this.cailiaoItems[i].ifLoseCailiao() > 0);
		}
	}

	/// <summary>
	/// Makes the detail's thing when no material is short, spending them: a trap stands before the
	/// player to be put down, anything else goes to the bag. Short of a material it is refused.
	/// </summary>
	public void StartBuild()
	{
		if (this.buildInfo == null)
		{
			return;
		}
		this.CheckIfLoseCailiao();
		foreach (CailiaoItem item in this.cailiaoItems)
		{
			if (item.ifLoseCailiao() > 0)
			{
				GameUI.instance.ShowSpeakSelfFor("BUILD_LOSE_CAILIAO", 2f);
				return;
			}
		}
		foreach (KeyValuePair<Wuping, int> cailiao in this.buildInfo.needCailiao)
		{
			Singleton<GameDate>.Instance.changeBag(cailiao.Key, -cailiao.Value);
		}
		BuildThing bt = this.buildInfo.buildThing;
		baseMapCtrl.mapCtrl.buildingThing = bt;
		this.CloseBigMenuBox();
		if (bt.type == BuildThingType.ProverbyTrap)
		{
			this.StartPut(bt);
			return;
		}
		Singleton<GameDate>.Instance.changeBag(BuildThingManager.instance.GetData(bt).result, this.buildInfo.buildResultNum);
		GameUI.instance.ShowSpeakSelfFor("BUILD_FINISH", 2f);
	}

	public void ReCountCailiaoIconsByKnife()
	{
	}

	public void ReCountCailiaoIcons()
	{
		this.ReCountCailiaoByDetail(this.buildInfo.needCailiao);
		foreach (TinengItem item in this.tinengItems)
		{
			item.SetTinengDisable();
		}
	}

	/// <summary>
	/// Takes a material-to-count map; each entry's count goes with its Wuping key.
	/// </summary>
	public void ReCountCailiaoByDetail(Dictionary<Wuping, int> cailiao)
	{
		int i = 0;
		foreach (KeyValuePair<Wuping, int> need in cailiao)
		{
			this.cailiaoItems[i++].SetCailiaoEnable(need.Key, need.Value);
		}
		for (; i < this.cailiaoItems.Length; i++)
		{
			this.cailiaoItems[i].SetCailiaoDisable();
		}
	}

	public void ReCountCailiaoBySingle(Wuping wp)
	{
	}

	public void TrainMenuBoxCom()
	{
	}

	public void TrainShowBox1List()
	{
	}

	public void TrainShowBox3List()
	{
	}

	public void SetSomeBuildHide(List<int> shows)
	{
	}

	public void SetLongxiaDinnerEnable()
	{
	}

	private IEnumerator LazyShowDalongxiaPoint()
	{
		return null;
	}

	private IEnumerator LazyDalongxiaPoint()
	{
		return null;
	}
}
