/*
 * Keeps the map's markers for money, signposts, guide targets, found items and animals, each
 * placed under a slot chosen from its tag. Awake indexes the slots by the names of itemParent's
 * children. ReCountMapThingPos then rebuilds markers from saved prefs, the current area, the bag
 * and game data. BuildNewItemShowIcon resets flushTime to one second, and Update recounts when it
 * runs out, so the markers refresh about once a second for as long as a recount builds any of
 * them. Existing markers are matched on the full tag, while only the text before the first '_'
 * picks the slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public partial class MapManager : MonoBehaviour
{
	private void Awake()
	{
		MapManager.instance = this;
		// Every slot is indexed, but only the one named by startSceneMapData stays visible, and
		// only when startScene is 0.
		for (int i = 0; i < this.itemParent.childCount; i++)
		{
			this.icons[this.itemParent.GetChild(i).name] = this.itemParent.GetChild(i).GetComponent<ItemShowIcon>();
			if (ProjectData.startScene != 0 || this.itemParent.GetChild(i).name != ProjectData.startSceneMapData)
			{
				this.itemParent.GetChild(i).gameObject.SetActive(false);
			}
		}
		this.rect = base.GetComponent<RectTransform>();
	}

	private void Start()
	{
		base.StartCoroutine(this.StartLazyRunMapCamera());
		this.ReCountMapThingPos();
	}

	private void Update()
	{
		if (this.flushTime > 0f)
		{
			this.flushTime -= Time.deltaTime;
			if (this.flushTime <= 0f)
			{
				this.ReCountMapThingPos();
			}
		}
	}

	public void ReCountMapThingPos()
	{
		// With showWhere on, both inner paths return, so the quest1080 bath marker below is built
		// only when showWhere is off.
		if (SaveManager.fillPrefs.GetBool("showWhere", true))
		{
			BarriorWupi money = AreaManager.instance.currentArea.FindMoneyInArea();
			if (money != null)
			{
				// Money always uses the fixed 0FFF tag and slot, so there is one money marker and
				// each recount moves it.
				this.BuildNewItemShowIcon("0FFF", money.transform.position, 3, this.yingdiSprite);
			}
			LubiaoWupi lubiao = AreaManager.instance.currentArea.FindLubiaoInArea();
			if (lubiao != null)
			{
				// Tag example: a signpost with tag A and id 2 gives LubiaoMapA_2, which
				// BuildLubiaoShowIcon places under the 0FFF slot.
				this.BuildLubiaoShowIcon(string.Concat(new object[]
				{
					"LubiaoMap",
					lubiao.tag,
					"_",
					lubiao.lubiaoId
				}), lubiao.transform.position, 5);
			}
			// Guide-map mode marks the two guide targets whose pass types are active, then the bag
			// items, and stops without showing world objects or animals.
			if (SaveManager.playerPrefs.GetBool("useGuideMap", false))
			{
				if (GuideManager.instance.IsActivePassType("1318GETA"))
				{
					Transform guideNode = AreaManager.instance.nearestArea.transform.Find("anquangwuceshi (1)/guidemessages/ATN");
					Transform message = guideNode.Find("message (1)");
					// The node's "message (1)" child is preferred, with "message" as the fallback.
					// The tag guideThing_ plus the node name lands in the guideThing slot.
					if (message == null)
					{
						message = guideNode.transform.Find("message");
					}
					if (message != null)
					{
						this.BuildNewItemShowIcon("guideThing_" + guideNode.name, message.transform.position, 3, null);
					}
				}
				if (GuideManager.instance.IsActivePassType("1318GETB"))
				{
					Transform guideNode = AreaManager.instance.nearestArea.transform.Find("anquangwuceshi (1)/guidemessages/BTN");
					Transform message = guideNode.Find("message (1)");
					if (message == null)
					{
						message = guideNode.transform.Find("message");
					}
					if (message != null)
					{
						this.BuildNewItemShowIcon("guideThing_" + guideNode.name, message.transform.position, 3, null);
					}
				}
				List<Wuping> myWuping = new List<Wuping>(Singleton<GameDate>.Instance.Bags.Keys);
				HashSet<string> shownNames = new HashSet<string>();
				for (int i = 0; i < myWuping.Count; i++)
				{
					if (myWuping[i].wuping.type != 3)
					{
						MapWupingData mapData = GameDataManager.instance.GetMapWupingDataByName(myWuping[i].wuping.name);
						if (!(mapData.tag == "game_ama"))
						{
							// This uses the same filtering as the tip list: type 3 and game_ama
							// are skipped and all game_win items share one marker. Each game_win
							// item also sets the next area tag to game.
							if (mapData.tag == "game_win")
							{
								AreaListManager.instance.SetNextAreaTag("game");
								if (shownNames.Contains("游戏机"))
								{
									continue;
								}
								shownNames.Add("游戏机");
							}
							else if (shownNames.Contains(mapData.name))
							{
								continue;
							}
							shownNames.Add(mapData.name);
							// A name without '_' is its own slot key, so each bag item name needs
							// a matching slot child.
							this.BuildNewItemShowIcon(mapData.name, mapData.pos, 10, mapData.forImage);
						}
					}
				}
				return;
			}
			// Outside guide-map mode, every entry whose type is not 3 and whose findObject is
			// active is marked at its stored pos.
			foreach (MapWupingData mapWupingData in GameDataManager.instance.GetMapWupingDatasByWhole())
			{
				if (mapWupingData.type != 3 && !(mapWupingData.findObject == null))
				{
					if (mapWupingData != null)
					{
						if (mapWupingData.findObject.activeSelf)
						{
							this.BuildNewItemShowIcon(mapWupingData.name, mapWupingData.pos, 10, null);
						}
					}
				}
			}
			List<string> myAnimalKeys = GameDataManager.instance.animalHelper.GetMyAnimalKeys();
			using (List<string>.Enumerator enumerator = myAnimalKeys.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string key = enumerator.Current;
					Wuping animal = GameDataManager.instance.GetMyAnimalByKey(key);
					// Animals are marked only while their letterThing is not broken and their
					// findDistance object is active. The AnimalMap may sit on the item object or
					// on one of its children.
					if (!AreaListManager.instance.HasBreak(animal.letterThing))
					{
						AnimalMap animalMap = animal.wuping.itemObject.GetComponent<AnimalMap>();
						if (animalMap == null)
						{
							animalMap = animal.wuping.itemObject.GetComponentInChildren<AnimalMap>();
						}
						if (animalMap.findDistance.activeSelf)
						{
							// Example: letterThing 5 and id 12 give tag 5_12, which goes in slot
							// 5.
							this.BuildNewItemShowIcon(animal.letterThing + "_" + animal.id, animalMap.findDistance.transform.position, 9, null);
						}
					}
				}
				return;
			}
		}
		if (GameDataManager.instance.questData.currentQuestTag == "quest1080")
		{
			this.BuildNewItemShowIcon("TixingMap10801_ba", AreaManager.instance.nearestArea.transform.Find("bath").transform.position, 3, null);
		}
	}

	public void ShowMyFindThing(Wuping wp)
	{
		if (wp.wuping.name == "文件")
		{
			return;
		}
		// In guide-map mode the item's own position is used. Otherwise the position of its map
		// data's findObject is used, and the call stops if either of those is missing.
		Vector3 pos = wp.wuping.transform.position;
		if (!SaveManager.playerPrefs.GetBool("useGuideMap", false))
		{
			MapWupingData wupingData = GameDataManager.instance.GetTypeDataById(wp.letterThing).GetWupingData(wp.id);
			if (wupingData == null)
			{
				return;
			}
			GameObject findObject = wupingData.findObject;
			if (findObject == null)
			{
				return;
			}
			pos = findObject.transform.position;
		}
		if (wp.letterThing == "2")
		{
			return;
		}
		// The earlier found marker is cleared from findItemParent before the new one is built.
		for (int i = 0; i < this.findItemParent.childCount; i++)
		{
			UnityEngine.Object.Destroy(this.findItemParent.GetChild(i).gameObject);
		}
		// For letterThing 4 and id 7 the tag is 4_7myFind, so the slot key is 4.
		string tag = wp.letterThing + "_" + wp.id + "myFind";
		this.BuildNewItemShowIcon(tag, pos, 3, null);
	}

	public void BuildNewItemShowIcon(string tag, Vector3 pos, int type, Sprite sp)
	{
		// Setting flushTime here schedules the next recount one second later.
		this.ShowYingdiDistance(tag);
		this.flushTime = 1f;
		// A tag whose prefix has no slot makes the dictionary indexer throw KeyNotFoundException.
		// Example: TixingMap10801_ba uses slot TixingMap10801.
		Transform slot = this.icons[tag.Split(new char[]
		{
			'_'
		})[0]].transform;
		// An icon of that tag already in the slot is moved, with the map offset added below.
		for (int i = 0; i < slot.childCount; i++)
		{
			BackGroundTag iconTag = slot.GetChild(i).GetComponent<BackGroundTag>();
			if (iconTag != null && iconTag.tag == tag)
			{
				slot.GetChild(i).GetComponent<ItemShowIcon>().FlushPosition(pos + ProjectData.mapPositionInLocal);
				return;
			}
		}
		GameObject icon = new GameObject();
		icon.name = "point";
		Image onlyImage = icon.AddComponent<Image>();
		// A new marker gets the same map offset as a moved one.
		pos += ProjectData.mapPositionInLocal;
		ItemShowIcon itemShowIcon = icon.AddComponent<ItemShowIcon>();
		itemShowIcon.FlushPosition(pos);
		itemShowIcon.SetOnlyImage(onlyImage, sp);
		BackGroundTag backGroundTag = icon.AddComponent<BackGroundTag>();
		backGroundTag.tag = tag;
		icon.transform.SetParent(this.icons[tag.Split(new char[]
		{
			'_'
		})[0]].transform);
		icon.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public void ShowYingdiDistance(string tag)
	{
		// The money tag is skipped; any other tag is looked up as the name of an active scene
		// object.
		if (tag == "0FFF")
		{
			return;
		}
		GameObject target = GameObject.Find(tag);
		if (target != null)
		{
			// GetComponentsInChildren with true includes inactive children and the object itself;
			// only the first one named findDistance is switched on.
			Transform[] children = target.GetComponentsInChildren<Transform>(true);
			for (int i = 0; i < children.Length; i++)
			{
				Transform child = children[i];
				if (child.name == "findDistance")
				{
					child.gameObject.SetActive(true);
					break;
				}
			}
		}
	}

	public void RemoveShowIcon(string tag)
	{
		// Unlike the build methods, this ignores an unknown slot instead of throwing.
		string key = tag.Split(new char[]
		{
			'_'
		})[0];
		if (!this.icons.ContainsKey(key))
		{
			return;
		}
		Transform slot = this.icons[key].transform;
		// Every marker with the full tag is destroyed, not just the first.
		for (int i = 0; i < slot.childCount; i++)
		{
			BackGroundTag iconTag = slot.GetChild(i).GetComponent<BackGroundTag>();
			if (iconTag != null && iconTag.tag == tag)
			{
				UnityEngine.Object.Destroy(slot.GetChild(i).gameObject);
			}
		}
	}

	public void SetMyPosIconRotation(float x, float y)
	{
		// Converts the direction to degrees and turns it so that (0,1)
		// points up: atan2(1,0)=90°, giving -(90+90) = -180.
		this.myPosIcon.rotation = Quaternion.Euler(0f, 0f, -(Mathf.Atan2(y, x) * Mathf.Rad2Deg + 90f));
	}

	public void ShowPointTip()
	{
		// The first child of the money slot is taken as the money marker, so the slot must have at
		// least one child.
		Transform child = this.icons["0FFF"].transform.GetChild(0);
		if (!child.gameObject.activeSelf)
		{
			child.gameObject.SetActive(true);
			this.myPosIcon.transform.GetChild(0).gameObject.SetActive(false);
		}
		ItemShowIcon icon = child.GetComponent<ItemShowIcon>();
		// The arrow turns to 90 degrees when playerPosition.x is right of the marker, and to -90
		// degrees otherwise.
		if (this.playerPosition.x > icon.rectPos.transform.localPosition.x)
		{
			icon.arrow.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
			return;
		}
		icon.arrow.transform.rotation = Quaternion.Euler(0f, 0f, -90f);
	}

	public void SetLittleMapShow()
	{
		// The loop treats the dictionary count as the number of itemParent children. The two match
		// when Awake indexed one entry per distinct child name.
		for (int i = 0; i < this.icons.Values.Count; i++)
		{
			Transform slot = this.itemParent.GetChild(i);
			for (int j = 0; j < slot.childCount; j++)
			{
				Image image = slot.GetChild(j).GetComponent<Image>();
				if (!(image == null))
				{
					ItemShowIcon icon = slot.GetChild(j).GetComponent<ItemShowIcon>();
					if (!(icon == null))
					{
						icon.SetLittleMapIcon(image, true);
					}
				}
			}
		}
	}

	public void SetLittleMapHidden()
	{
		// Resets the position icon to the (0,1) heading.
		this.SetMyPosIconRotation(0f, 1f);
	}

	public void SetAnimalMap(string homeTag, Wuping animal, Vector3 pos)
	{
		AnimalMap animalMap = animal.wuping.itemObject.GetComponent<AnimalMap>();
		string circleRange = animalMap.circleRange;
		string wupingName = animal.wuping.name;
		// Key example: with a circleRange other than -1, a second animal named Fox with id 3 is
		// stored as Fox_3. With -1, or for the first animal of a name, the name alone is the key
		// and an existing entry is replaced.
		if (circleRange != "-1")
		{
			string wupingId = animal.id.ToString();
			if (this.animalList.ContainsKey(animal.wuping.name))
			{
				wupingName = wupingName + "_" + wupingId;
			}
		}
		this.animalList[wupingName] = new AnimalMap(homeTag, wupingName, pos, circleRange);
	}

	public void RemoveAnimalMap(string homeTag)
	{
		if (this.animalList.ContainsKey(homeTag))
		{
			this.animalList.Remove(homeTag);
		}
	}

	public void ShowTheBirdEyes()
	{
		this.ReCountMapThingPos();
	}

	/// <summary>
	/// Unlike BuildNewItemShowIcon, this always adds a new marker with the money sprite; it does
	/// not check for an existing tag or schedule a recount.
	/// </summary>
	public void BuildYingdiShowIcon(string tag, Vector3 pos, int type)
	{
		GameObject icon = new GameObject();
		icon.name = "point";
		Image onlyImage = icon.AddComponent<Image>();
		pos += ProjectData.mapPositionInLocal;
		ItemShowIcon itemShowIcon = icon.AddComponent<ItemShowIcon>();
		itemShowIcon.FlushPosition(pos);
		itemShowIcon.SetOnlyImage(onlyImage, this.yingdiSprite);
		BackGroundTag backGroundTag = icon.AddComponent<BackGroundTag>();
		backGroundTag.tag = tag;
		icon.transform.SetParent(this.icons[tag.Split(new char[]
		{
			'_'
		})[0]].transform);
		icon.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public void BuildLubiaoShowIcon(string tag, Vector3 pos, int type)
	{
		// A signpost already shown keeps its icon.
		foreach (BackGroundTag shown in this.icons["0FFF"].GetComponentsInChildren<BackGroundTag>())
		{
			if (shown.tag == tag)
			{
				return;
			}
		}
		GameObject icon = new GameObject();
		icon.name = "point";
		Image onlyImage = icon.AddComponent<Image>();
		pos += ProjectData.mapPositionInLocal;
		ItemShowIcon itemShowIcon = icon.AddComponent<ItemShowIcon>();
		itemShowIcon.FlushPosition(pos);
		itemShowIcon.SetOnlyImage(onlyImage, this.lubiaoSprite);
		BackGroundTag backGroundTag = icon.AddComponent<BackGroundTag>();
		backGroundTag.tag = tag;
		// Signposts always go under the "0FFF" slot.
		icon.transform.SetParent(this.icons["0FFF"].transform);
		icon.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public static MapManager instance;

	public Transform itemParent;

	public Transform findItemParent;

	public Transform homeParent;

	public RectTransform myPosIcon;

	public RectTransform leftTopPoint;

	public RectTransform rightBottomPoint;

	/// <summary>
	/// Slots keyed by the names of itemParent's children.
	/// </summary>
	public Dictionary<string, ItemShowIcon> icons = new Dictionary<string, ItemShowIcon>();

	private float myWidth;

	private float myHeight;

	private Vector3 playerPosition;

	/// <summary>
	/// Seconds until the next recount; zero or less means none is pending.
	/// </summary>
	private float flushTime;

	private RectTransform rect;

	public GameObject littleMapMask;

	public Image animalAttackIcon;

	/// <summary>
	/// Animal entries keyed by name, or by name_id as built in SetAnimalMap.
	/// </summary>
	private Dictionary<string, AnimalMap> animalList = new Dictionary<string, AnimalMap>();

	public Sprite animalAttackNoSprite;

	public Sprite animalAttackSimpleSprite;

	public Sprite animalAttackMiddleSprite;

	public Sprite animalAttackHardSprite;

	public Sprite yingdiSprite;

	public Sprite lubiaoSprite;
}
