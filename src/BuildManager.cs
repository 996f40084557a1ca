using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build menu controller, reached by other scripts through the static instance field.
/// </summary>
public class BuildManager : MonoBehaviour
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
	}

	private void Start()
	{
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
	}

	private void MenuBoxCome()
	{
	}

	public void HideAllItems()
	{
	}

	public void CloseBigMenuBox()
	{
	}

	public void ShowBox1List()
	{
	}

	public void ShowBox2List()
	{
	}

	public void ShowBox3List()
	{
	}

	public void ShowBox4List()
	{
	}

	public void ShowBox5List()
	{
	}

	public void ShowBox6List()
	{
	}

	public void ShowBox7List()
	{
	}

	private void ShowBox5ListAuto()
	{
	}

	public void ShowBuildDetail(int id)
	{
	}

	public void CheckIfLoseCailiao()
	{
	}

	public void StartBuild()
	{
	}

	public void ReCountCailiaoIconsByKnife()
	{
	}

	public void ReCountCailiaoIcons()
	{
	}

	/// <summary>
	/// Takes a material-to-count map; each entry's count goes with its Wuping key.
	/// </summary>
	public void ReCountCailiaoByDetail(Dictionary<Wuping, int> cailiao)
	{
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
