/*
 * Runs a soil plot that grows a plant. Start builds the plant model under nituObj from plantName,
 * binds six action buttons through PressCheck, loads the care counters from HomeData tables for
 * plantState and registers the plot with GameSceneData. CheckDayNightChange and CheckWeatherChange
 * pick a place state from HomeData.Condition_CheckNitu checks and add to the water and health
 * counters. The button handlers start coroutines such as EndZhongzhi, some only once a MyAdManager
 * reward callback fires. BeShowPlant and GetPlacePlantParam carry the plot's state in and out of a
 * PlacePlantParam, and Start reads plantName, so BeShowPlant has to run before Start for a
 * restored plant to appear.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public partial class NituWupi : BaseWupi
{
	public NituType nityType;

	public Transform plantTarget;

	/// <summary>
	/// Plant kind on the plot. It chooses the model built in Start and the limit read from
	/// HomeData.GetPickMax.
	/// </summary>
	private Wuping plantName;

	private BasePlant plant;

	public GameObject nituObj;

	/// <summary>
	/// State index that drives every HomeData table lookup. State 1 allows planting, and states 2
	/// to 25 can be dug up and are hidden on death.
	/// </summary>
	public int plantState;

	private string plantTag;

	public bool needUpdate;

	private bool isDead;

	/// <summary>
	/// Harvests taken so far. GetPlacePlantParam does not save it; Start rereads it from HomeData.
	/// Below the pick limit DoCaiji acts, and at or above it DoKanfa does.
	/// </summary>
	private int pickNum;

	/// <summary>
	/// Set by CountNextLevelDay: 0 when the last plant matches plantName, 2 for the next tier of
	/// the same line, otherwise 4.
	/// </summary>
	private int serviceDay;

	private int nextLevelDay;

	private int healthDay;

	private int waterDay;

	/// <summary>
	/// The three cooldown counters enable their action only while above zero.
	/// </summary>
	private int wormComeCd;

	private int needWaterCd;

	private int putShitCd;

	public GameObject wormBtn;

	public GameObject waterBtn;

	public GameObject caijiBtn;

	public GameObject shifeiBtn;

	public GameObject wajueBtn;

	public GameObject kanfaBtn;

	public GameObject[] allBtns;

	public TextMesh[] dayNumTexts;

	public GameObject healthShowObj;

	public GameObject waterShowObj;

	public TextMesh[] waterNumTexts;

	public TextMesh[] healthNumTexts;

	public Transform uiTrans;

	/// <summary>
	/// Plant last taken from an item touching the plot, or the one chosen in DoZhongzhi.
	/// CountNextLevelDay compares it with plantName.
	/// </summary>
	private Wuping lastPlantWater;

	private void Start()
	{
		this.lastPlantWater = this.plantName;
		// The stored plantName picks the model. The BasePlant component is then turned off, though
		// its calmGrow data is still read below.
		this.plant = UnityEngine.Object.Instantiate<GameObject>(GameDataPath.GetTall(this.plantName, this.PlantScalValue, 10, 2)).GetComponent<BasePlant>();
		this.plant.transform.SetParent(this.nituObj.transform, false);
		this.plant.transform.localPosition = Vector3.zero;
		// Integer Random.Range excludes its upper bound, so the yaw is a whole degree from 0 to
		// 359.
		this.plant.transform.eulerAngles = new Vector3(0f, (float)UnityEngine.Random.Range(0, 360), 0f);
		this.plant.enabled = false;
		this.pickNum = HomeData.GetPickNum(this.plantName);
		if (this.uiTrans != null)
		{
			this.uiTrans.localScale = Vector3.one * 3f;
			// The UI floats at calmGrow.indexs[2] × PlantScalValue × 1.6; for example, 2 × 0.5 ×
			// 1.6 puts it at height 1.6.
			this.uiTrans.localPosition = new Vector3(0f, this.plant.calmGrow.indexs[2] * this.PlantScalValue * 1.6f, 0f);
			if (this.wormBtn != null)
			{
				// Each present button gets a PressCheck bound to its handler, with checkRenderId
				// set to the plot's nituObj.
				PressCheck press = ComponentTools.GetOrAddComponent<PressCheck>(this.wormBtn);
				press.SetFunction(new Action(this.DoKillWorm));
				press.checkRenderId = this.nituObj.transform;
			}
			if (this.waterBtn != null)
			{
				PressCheck press = ComponentTools.GetOrAddComponent<PressCheck>(this.waterBtn);
				press.SetFunction(new Action(this.DoGiveWater));
				press.checkRenderId = this.nituObj.transform;
			}
			if (this.caijiBtn != null)
			{
				PressCheck press = ComponentTools.GetOrAddComponent<PressCheck>(this.caijiBtn);
				press.SetFunction(new Action(this.DoCaiji));
				press.checkRenderId = this.nituObj.transform;
			}
			if (this.shifeiBtn != null)
			{
				PressCheck press = ComponentTools.GetOrAddComponent<PressCheck>(this.shifeiBtn);
				press.SetFunction(new Action(this.DoShifei));
				press.checkRenderId = this.nituObj.transform;
			}
			if (this.wajueBtn != null)
			{
				PressCheck press = ComponentTools.GetOrAddComponent<PressCheck>(this.wajueBtn);
				press.SetFunction(new Action(this.DoWajue));
				press.checkRenderId = this.nituObj.transform;
			}
			if (this.kanfaBtn != null)
			{
				PressCheck press = ComponentTools.GetOrAddComponent<PressCheck>(this.kanfaBtn);
				press.SetFunction(new Action(this.DoKanfa));
				press.checkRenderId = this.nituObj.transform;
			}
			if (this.wormBtn != null)
			{
				// All buttons start hidden, and InitState calls CheckAllbtnShow afterwards.
				this.wormBtn.SetActive(false);
			}
			if (this.waterBtn != null)
			{
				this.waterBtn.SetActive(false);
			}
			if (this.caijiBtn != null)
			{
				this.caijiBtn.SetActive(false);
			}
			if (this.shifeiBtn != null)
			{
				this.shifeiBtn.SetActive(false);
			}
			if (this.wajueBtn != null)
			{
				this.wajueBtn.SetActive(false);
			}
			if (this.kanfaBtn != null)
			{
				this.kanfaBtn.SetActive(false);
			}
		}
		if (this.healthShowObj != null)
		{
			this.healthShowObj.SetActive(false);
		}
		if (this.waterShowObj != null)
		{
			this.waterShowObj.SetActive(false);
		}
		// InitState runs before registering, so the counters are already set when GameSceneData
		// first holds the plot.
		this.InitState();
		Singleton<GameSceneData>.instance.AddNituWupi(this);
	}

	private void InitState()
	{
		// The counters come from HomeData tables for plantState and replace any values BeShowPlant
		// loaded. isDead is cleared as well.
		this.waterDay = HomeData.GetNituWaterDay(this.plantState);
		this.healthDay = HomeData.GetNituHealthDay(this.plantState);
		this.wormComeCd = HomeData.GetWormCome(this.plantState);
		this.needWaterCd = HomeData.GetNeedWater(this.plantState);
		this.putShitCd = HomeData.GetPutShit(this.plantState);
		this.isDead = false;
		this.lastPlantWater = this.plantName;
		this.CheckAllbtnShow();
		// A zero or negative water or health count kills the plant at once. In states 2 to 25 the
		// model, UI and every button are hidden after CheckAllbtnShow has run, so none stays
		// visible.
		if (this.waterDay <= 0 || this.healthDay <= 0)
		{
			this.DoDead();
			if (this.plantState >= 2 && this.plantState <= 25)
			{
				if (this.nituObj != null)
				{
					this.nituObj.SetActive(false);
				}
				if (this.uiTrans != null)
				{
					this.uiTrans.gameObject.SetActive(false);
				}
				if (this.wormBtn != null)
				{
					this.wormBtn.SetActive(false);
				}
				if (this.waterBtn != null)
				{
					this.waterBtn.SetActive(false);
				}
				if (this.caijiBtn != null)
				{
					this.caijiBtn.SetActive(false);
				}
				if (this.shifeiBtn != null)
				{
					this.shifeiBtn.SetActive(false);
				}
				if (this.wajueBtn != null)
				{
					this.wajueBtn.SetActive(false);
				}
				if (this.kanfaBtn != null)
				{
					this.kanfaBtn.SetActive(false);
				}
			}
		}
	}

	public void DoWajue()
	{
		SoundBase.PlaySound("uiclick");
		// Only growing states 2 to 25 can be dug, and the click sound plays even when nothing else
		// happens.
		if (this.plantState >= 2 && this.plantState <= 25)
		{
			base.StartCoroutine(this.EndWajue());
			this.runanim.Play();
		}
	}

	public void DoZhongzhi(Wuping plant)
	{
		// Planting works only in state 1. lastPlantWater is set to the chosen plant before any
		// coroutine or reward callback runs.
		if (this.plantState == 1)
		{
			this.lastPlantWater = plant;
			if (plant == Wuping.NituF0)
			{
				base.StartCoroutine(this.EndZhongzhi());
			}
			else if (plant == Wuping.NituF1)
			{
				// NituF1 resets its entry in ActiveDataManager.CostTypePlant to an empty Hashtable
				// before planting.
				ActiveDataManager.CostTypePlant[plant] = new Hashtable();
				base.StartCoroutine(this.EndZhongzhi());
			}
			else
			{
				// Other plants wait for a reward: EndZhongzhi starts only when MyAdManager fires
				// the callback. The reward id is the enum name, such as "NituF2".
				MyAdManager.Instance.setCallBack(new Action(() => this.StartCoroutine(this.EndZhongzhi())));
				MyAdManager.Instance.GetRewardID(plant + string.Empty);
			}
			// The animation plays at once for every plant, whether or not a reward follows.
			this.runanim.Play();
		}
	}

	public void DoGiveWater()
	{
		if (this.needWaterCd > 0)
		{
			// Clearing the counter first means a second press does nothing until the counter is
			// above zero again.
			this.needWaterCd = 0;
			base.StartCoroutine(this.EndGiveWater());
			this.runanim.Play();
		}
	}

	public void DoKillWorm()
	{
		if (this.wormComeCd > 0)
		{
			// Worm removal and fertilising each start only from a reward callback, and their
			// counters are left unchanged here.
			MyAdManager.Instance.setCallBack(new Action(() => this.StartCoroutine(this.EndKillWorm())));
			MyAdManager.Instance.GetRewardID("nitu_kill_worm");
			this.runanim.Play();
		}
	}

	public void DoShifei()
	{
		if (this.putShitCd > 0)
		{
			MyAdManager.Instance.setCallBack(new Action(() => this.StartCoroutine(this.EndShifei())));
			MyAdManager.Instance.GetRewardID("nitu_put_shit");
			this.runanim.Play();
		}
	}

	public void DoCaiji()
	{
		SoundBase.PlaySound("uiclick");
		// Picking is allowed while pickNum is under HomeData.GetPickMax and no earlier drop is
		// still held in agentWuping. With a limit of 3, the fourth press falls into DoKanfa's
		// range instead.
		if (this.pickNum < HomeData.GetPickMax(this.plantName) && this.agentWuping == null)
		{
			GameObject prefabFromName = GameDataPath.GetPrefabFromName(this.plantName);
			if (prefabFromName != null)
			{
				ItemW itemW = prefabFromName.GetComponent<ItemW>();
				if (itemW != null)
				{
					// The drop appears one unit above the plot with SetParam(agentType, 10, 1), is
					// tagged with BornObj's name and has dontRecycle set. pickNum rises only when
					// a drop is made, so a missing prefab or ItemW costs no pick.
					GameObject drop = UnityEngine.Object.Instantiate<GameObject>(prefabFromName);
					drop.GetComponent<Agent>().SetParam(itemW.agentType, 10, 1);
					drop.transform.position = new Vector3(0f, 1f, 0f) + base.transform.position;
					drop.transform.eulerAngles = new Vector3(0f, (float)UnityEngine.Random.Range(0, 360), 0f);
					this.agentWuping = drop.GetComponent<Agent>();
					this.agentWuping.mTag = this.BornObj.name;
					this.agentWuping.dontRecycle = true;
					this.pickNum++;
				}
			}
		}
	}

	public void DoKanfa()
	{
		SoundBase.PlaySound("uiclick");
		// Felling is the other side of DoCaiji: it needs the pick limit reached and no drop held.
		if (this.pickNum >= HomeData.GetPickMax(this.plantName) && this.agentWuping == null)
		{
			GameObject prefabFromName = GameDataPath.GetPrefabFromName(this.plantName);
			ItemW itemW = prefabFromName.GetComponent<ItemW>();
			GameObject drop = UnityEngine.Object.Instantiate<GameObject>(prefabFromName);
			// This drop gets SetParam(agentType, 1, 10) and lands offset by (1, -0.3, 1) from the
			// plot.
			drop.GetComponent<Agent>().SetParam(itemW.agentType, 1, 10);
			drop.transform.position = base.transform.position + new Vector3(1f, -0.3f, 1f);
			drop.transform.eulerAngles = new Vector3(0f, (float)UnityEngine.Random.Range(0, 360), 0f);
			this.agentWuping = drop.GetComponent<Agent>();
			this.agentWuping.mTag = this.BornObj.name;
			this.agentWuping.dontRecycle = true;
			// All 23 lookup arrays are fetched on every call though only one is read. Each needs
			// at least three entries, since indices 0 to 2 are used.
			Wuping[] plantsF1 = HomeData.GetCondition_NituPlantsHave(Wuping.NituF1);
			Wuping[] plantsF2 = HomeData.GetCondition_NituPlantsHave(Wuping.NituF2);
			Wuping[] plantsF3 = HomeData.GetCondition_NituPlantsHave(Wuping.NituF3);
			Wuping[] plantsS1 = HomeData.GetCondition_NituPlantsHave(Wuping.NituS1);
			Wuping[] plantsS2 = HomeData.GetCondition_NituPlantsHave(Wuping.NituS2);
			Wuping[] plantsS3 = HomeData.GetCondition_NituPlantsHave(Wuping.NituS3);
			Wuping[] plantsH1 = HomeData.GetCondition_NituPlantsHave(Wuping.NituH1);
			Wuping[] plantsH2 = HomeData.GetCondition_NituPlantsHave(Wuping.NituH2);
			Wuping[] plantsH3 = HomeData.GetCondition_NituPlantsHave(Wuping.NituH3);
			Wuping[] plantsW1 = HomeData.GetCondition_NituPlantsHave(Wuping.NituW1);
			Wuping[] plantsW2 = HomeData.GetCondition_NituPlantsHave(Wuping.NituW2);
			Wuping[] plantsW3 = HomeData.GetCondition_NituPlantsHave(Wuping.NituW3);
			Wuping[] plantsFlower1 = HomeData.GetCondition_NituPlantsHave(Wuping.NituFlower1);
			Wuping[] plantsFlower2 = HomeData.GetCondition_NituPlantsHave(Wuping.NituFlower2);
			Wuping[] plantsFlower3 = HomeData.GetCondition_NituPlantsHave(Wuping.NituFlower3);
			Wuping[] plantsGrass1 = HomeData.GetCondition_NituPlantsHave(Wuping.NituGrass1);
			Wuping[] plantsGrass2 = HomeData.GetCondition_NituPlantsHave(Wuping.NituGrass2);
			Wuping[] plantsGrass3 = HomeData.GetCondition_NituPlantsHave(Wuping.NituGrass3);
			Wuping[] plantsGrass4 = HomeData.GetCondition_NituPlantsHave(Wuping.NituGrass4);
			Wuping[] plantsGrass5 = HomeData.GetCondition_NituPlantsHave(Wuping.NituGrass5);
			Wuping[] plantsCoconut = HomeData.GetCondition_NituPlantsHave(Wuping.NituFruitCoconut);
			Wuping[] plantsPearapple = HomeData.GetCondition_NituPlantsHave(Wuping.NituFruitPearapple);
			Wuping[] plantsPineApple = HomeData.GetCondition_NituPlantsHave(Wuping.NituFruitPineApple);
			// Range(0, 23) picks one of 23 groups evenly, and every value from 0 to 22 has a case,
			// so the NituF1 default is always replaced.
			int plantGroup = UnityEngine.Random.Range(0, 23);
			Wuping randomPlant = Wuping.NituF1;
			switch (plantGroup)
			{
			case 0:
				// In every group, a first roll of 0 to 99 takes index 2 when it is at most 20
				// (21%). Otherwise a fresh roll takes index 1 when it is at most 50, which is 51%
				// of the remaining 79%, about 40.3%. Index 0 gets the rest, about 38.7%.
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsF1[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsF1[1];
				}
				else
				{
					randomPlant = plantsF1[0];
				}
				break;
			case 1:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsF2[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsF2[1];
				}
				else
				{
					randomPlant = plantsF2[0];
				}
				break;
			case 2:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsF3[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsF3[1];
				}
				else
				{
					randomPlant = plantsF3[0];
				}
				break;
			case 3:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsS1[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsS1[1];
				}
				else
				{
					randomPlant = plantsS1[0];
				}
				break;
			case 4:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsS2[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsS2[1];
				}
				else
				{
					randomPlant = plantsS2[0];
				}
				break;
			case 5:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsS3[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsS3[1];
				}
				else
				{
					randomPlant = plantsS3[0];
				}
				break;
			case 6:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsH1[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsH1[1];
				}
				else
				{
					randomPlant = plantsH1[0];
				}
				break;
			case 7:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsH2[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsH2[1];
				}
				else
				{
					randomPlant = plantsH2[0];
				}
				break;
			case 8:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsH3[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsH3[1];
				}
				else
				{
					randomPlant = plantsH3[0];
				}
				break;
			case 9:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsW1[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsW1[1];
				}
				else
				{
					randomPlant = plantsW1[0];
				}
				break;
			case 10:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsW2[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsW2[1];
				}
				else
				{
					randomPlant = plantsW2[0];
				}
				break;
			case 11:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsW3[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsW3[1];
				}
				else
				{
					randomPlant = plantsW3[0];
				}
				break;
			case 12:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsFlower1[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsFlower1[1];
				}
				else
				{
					randomPlant = plantsFlower1[0];
				}
				break;
			case 13:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsFlower2[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsFlower2[1];
				}
				else
				{
					randomPlant = plantsFlower2[0];
				}
				break;
			case 14:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsFlower3[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsFlower3[1];
				}
				else
				{
					randomPlant = plantsFlower3[0];
				}
				break;
			case 15:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsGrass1[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsGrass1[1];
				}
				else
				{
					randomPlant = plantsGrass1[0];
				}
				break;
			case 16:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsGrass2[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsGrass2[1];
				}
				else
				{
					randomPlant = plantsGrass2[0];
				}
				break;
			case 17:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsGrass3[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsGrass3[1];
				}
				else
				{
					randomPlant = plantsGrass3[0];
				}
				break;
			case 18:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsGrass4[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsGrass4[1];
				}
				else
				{
					randomPlant = plantsGrass4[0];
				}
				break;
			case 19:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsGrass5[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsGrass5[1];
				}
				else
				{
					randomPlant = plantsGrass5[0];
				}
				break;
			case 20:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsCoconut[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsCoconut[1];
				}
				else
				{
					randomPlant = plantsCoconut[0];
				}
				break;
			case 21:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsPearapple[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsPearapple[1];
				}
				else
				{
					randomPlant = plantsPearapple[0];
				}
				break;
			case 22:
				if (UnityEngine.Random.Range(0, 100) <= 20)
				{
					randomPlant = plantsPineApple[2];
				}
				else if (UnityEngine.Random.Range(0, 100) <= 50)
				{
					randomPlant = plantsPineApple[1];
				}
				else
				{
					randomPlant = plantsPineApple[0];
				}
				break;
			}
			// The chosen plant becomes the drop's gangci, the value the trigger handlers test
			// against plantState.
			this.agentWuping.gangci = randomPlant;
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		string layerName = LayerMask.LayerToName(collider.gameObject.layer);
		// A WupiLayer agent whose gangci passes HomeData.Condition_CheckNitu for the current
		// plantState becomes lastPlantWater just by touching the plot.
		if (layerName.Equals("WupiLayer"))
		{
			Agent agent = collider.gameObject.GetComponent<Agent>();
			if (HomeData.Condition_CheckNitu(agent.gangci, this.plantState))
			{
				this.lastPlantWater = agent.gangci;
			}
		}
		else if (layerName.Equals("ItemCollider"))
		{
			// Items on the ItemCollider layer get only a three-second toast.
			UiToastMgr.Instance.ShowToastMessage("只有梨女珍稀植物更新", 3f);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		string layerName = LayerMask.LayerToName(collider.gameObject.layer);
		if (layerName.Equals("WupiLayer"))
		{
			Agent agent = collider.gameObject.GetComponent<Agent>();
			// Leaving is held to stricter rules than entering: the agent must also have status 0,
			// mTag "nitu" and this plot as lastStayPlace.
			if (HomeData.Condition_CheckNitu(agent.gangci, this.plantState) && agent.status == 0 && agent.mTag.Equals("nitu") && agent.lastStayPlace == base.gameObject)
			{
				this.lastPlantWater = agent.gangci;
			}
		}
	}

	private void CountNextLevelDay()
	{
		this.serviceDay = 0;
		// If lastPlantWater equals plantName, serviceDay stays 0. It becomes 2 when lastPlantWater
		// is the next tier after plantName, either Grass1 to Grass5 in order or tiers 1 to 3 of
		// the F, H, W and S lines. Anything else gives 4: plantName NituH1 with NituH2 gives 2,
		// while NituH1 with NituGrass2 gives 4.
		if (this.lastPlantWater != this.plantName)
		{
			if ((this.plantName == Wuping.NituGrass1 && this.lastPlantWater == Wuping.NituGrass2) || (this.plantName == Wuping.NituGrass2 && this.lastPlantWater == Wuping.NituGrass3) || (this.plantName == Wuping.NituGrass3 && this.lastPlantWater == Wuping.NituGrass4) || (this.plantName == Wuping.NituGrass4 && this.lastPlantWater == Wuping.NituGrass5))
			{
				this.serviceDay = 2;
			}
			else if ((this.plantName == Wuping.NituF1 && this.lastPlantWater == Wuping.NituF2) || (this.plantName == Wuping.NituF2 && this.lastPlantWater == Wuping.NituF3) || (this.plantName == Wuping.NituH1 && this.lastPlantWater == Wuping.NituH2) || (this.plantName == Wuping.NituH2 && this.lastPlantWater == Wuping.NituH3) || (this.plantName == Wuping.NituW1 && this.lastPlantWater == Wuping.NituW2) || (this.plantName == Wuping.NituW2 && this.lastPlantWater == Wuping.NituW3) || (this.plantName == Wuping.NituS1 && this.lastPlantWater == Wuping.NituS2) || (this.plantName == Wuping.NituS2 && this.lastPlantWater == Wuping.NituS3))
			{
				this.serviceDay = 2;
			}
			else
			{
				this.serviceDay = 4;
			}
		}
		// Both plant names, with a value of 1, are sent as an event through mmviMgr.ADClick.
		Hashtable data = new Hashtable
		{
			{
				"新植物",
				1
			},
			{
				"原始植物名",
				this.lastPlantWater
			},
			{
				"参考植物名",
				this.plantName
			}
		};
		mmviMgr.GetInstance().ADClick("植物服侍到下一级的代", data);
	}

	public void CheckDayNightChange()
	{
		if (!this.isDead)
		{
			HomeItem homeItem = base.GetComponent<HomeItem>();
			HomePlace placeParams = homeItem.GetPlaceParams();
			int snowState = 0;
			// snowState is 1 only for a placed, snowy item, and it is passed to the place-state
			// changes that take a second argument.
			if (placeParams != null && homeItem.isSnow)
			{
				snowState = 1;
			}
			// Every call first resets the place state to 0, so a match on nitu_state_night leaves
			// it there.
			this.ChangePlaceState(0);
			int waterAdd;
			int healthAdd;
			if (DayAndNight.isNight)
			{
				// Under nitu_state_night the plot rests, and no water or health is added.
				if (HomeData.Condition_CheckNitu("nitu_state_night", this.plantState))
				{
					this.ChangePlaceState(0);
				}
				else
				{
					if (HomeData.Condition_CheckNitu("nitu_state_night1", this.plantState))
					{
						this.ChangePlaceState(1);
					}
					else if (HomeData.Condition_CheckNitu("nitu_state_night2", this.plantState))
					{
						this.ChangePlaceState(2, snowState);
					}
					else if (HomeData.Condition_CheckNitu("nitu_state_night3", this.plantState))
					{
						this.ChangePlaceState(3);
					}
					// Night water by timeData: up to 9 adds 0, and 10 to 12 add 4, because 3 −
					// timeData is already negative there. 13 adds 4 − 4 = 0, 14 to 17 add 4 − 5 =
					// −1, and after 17 adds 0.
					if (RunTimeBack.timeData <= 9)
					{
						waterAdd = 0;
						healthAdd = 6;
						this.needUpdate = true;
					}
					else if (RunTimeBack.timeData <= 12)
					{
						int earlyHours = 3 - RunTimeBack.timeData;
						waterAdd = 4 + ((earlyHours <= 0) ? 0 : earlyHours);
						healthAdd = 6;
						this.needUpdate = true;
					}
					else if (RunTimeBack.timeData <= 17)
					{
						int lateHours = RunTimeBack.timeData - 9;
						waterAdd = 4 - ((lateHours <= 5) ? lateHours : 5);
						healthAdd = 6;
						this.needUpdate = true;
					}
					else
					{
						waterAdd = 0;
						healthAdd = 6;
						this.needUpdate = true;
					}
					// After the +1, anything at or below 2 is raised to 2, so night water is 2, or
					// 5 for hours 10 to 12, before any bonus.
					waterAdd++;
					if (waterAdd <= 2)
					{
						waterAdd = 2;
					}
					// Only the first matching bonus applies, health20 adding 20 or health30 adding
					// 30, and it goes to the water count.
					if (HomeData.Condition_CheckNitu("health20", this.plantState))
					{
						waterAdd += 20;
					}
					else if (HomeData.Condition_CheckNitu("health30", this.plantState))
					{
						waterAdd += 30;
					}
					// Health is 6 in rain and 6 / 2 = 3 otherwise.
					if (Singleton<WeatherData>.instance.GetCurWeatherType() != WeatherData.WeatherType.RAIN)
					{
						healthAdd /= 2;
					}
					this.ChangeNituWaterDay(waterAdd);
					this.ChangeNituHealthDay(healthAdd);
					Hashtable eventParams = new Hashtable
					{
						{
							"当前植物名",
							this.plantName
						},
						{
							"植物服侍到下一级的代",
							this.serviceDay
						},
						{
							"积累服侍天数",
							this.waterDay
						},
						{
							"积累生机天数",
							this.healthDay
						}
					};
					mmviMgr.GetInstance().ADClick("苔藓计数", eventParams);
				}
			}
			else
			{
				if (RunTimeBack.timeData <= 9)
				{
					// Day water by timeData: before 6 it is 12 plus the hours left until 6
					// (timeData 2 gives 16). 6 to 9 give 12, 10 to 12 give 16, 13 to 16 give 18,
					// 17 gives 18 − 4 = 14, and later hours give 12. The +1 below then adds one.
					int dawnHours = 6 - RunTimeBack.timeData;
					waterAdd = 12 + ((dawnHours <= 0) ? 0 : dawnHours);
					healthAdd = 6;
					this.needUpdate = true;
				}
				else if (RunTimeBack.timeData <= 12)
				{
					waterAdd = 16;
					healthAdd = 6;
					this.needUpdate = true;
				}
				else if (RunTimeBack.timeData <= 17)
				{
					waterAdd = 18 - ((RunTimeBack.timeData - 12 <= 4) ? 0 : 4);
					healthAdd = 6;
					this.needUpdate = true;
				}
				else
				{
					waterAdd = 12;
					healthAdd = 6;
					this.needUpdate = true;
				}
				waterAdd++;
				// The day-state checks run in this order and stop at the first match. A three-wide
				// item under nitu_state_day3-2 gets state 37 and a fixed water of 8, replacing the
				// hourly value before bonuses.
				if (HomeData.Condition_CheckNitu("nitu_state_day3-2", this.plantState))
				{
					if (this.itemObj.gameObject.GetComponent<HomeItem>().xLength == 3)
					{
						this.ChangePlaceState(37);
						waterAdd = 8;
						this.needUpdate = true;
					}
					else
					{
						this.ChangePlaceState(38);
					}
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_day3-1", this.plantState))
				{
					this.ChangePlaceState(39, snowState);
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_day2-4", this.plantState))
				{
					this.ChangePlaceState(40, snowState);
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_day2-3", this.plantState))
				{
					this.ChangePlaceState(41);
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_day2-2", this.plantState))
				{
					this.ChangePlaceState(42);
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_day2-1", this.plantState))
				{
					this.ChangePlaceState(43, snowState);
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_day1-2", this.plantState))
				{
					this.ChangePlaceState(22, snowState);
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_day1-1", this.plantState))
				{
					// Under nitu_state_day1-1 only a one-wide, non-snowy item gets state 23; any
					// other item gets 33.
					if (this.itemObj.gameObject.GetComponent<HomeItem>().xLength == 1 && snowState == 0)
					{
						this.ChangePlaceState(23, snowState);
					}
					else
					{
						this.ChangePlaceState(33, snowState);
					}
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_day", this.plantState))
				{
					this.ChangePlaceState(19, snowState);
				}
				if (HomeData.Condition_CheckNitu("health20", this.plantState))
				{
					waterAdd += 20;
				}
				else if (HomeData.Condition_CheckNitu("health30", this.plantState))
				{
					waterAdd += 30;
				}
				if (Singleton<WeatherData>.instance.GetCurWeatherType() != WeatherData.WeatherType.RAIN)
				{
					healthAdd /= 2;
				}
				this.ChangeNituWaterDay(waterAdd);
				this.ChangeNituHealthDay(healthAdd);
				Hashtable eventParams = new Hashtable
				{
					{
						"当前植物名",
						this.plantName
					},
					{
						"植物服侍到下一级的代",
						this.serviceDay
					},
					{
						"积累服侍天数",
						this.waterDay
					},
					{
						"积累生机天数",
						this.healthDay
					}
				};
				mmviMgr.GetInstance().ADClick("苔藓计数", eventParams);
			}
		}
	}

	public void CheckWeatherChange(float weather)
	{
		if (!this.isDead)
		{
			// 24 serves as the no-change mark: ChangePlaceState is called only for another result,
			// so a nitu_state_rain match or no match changes nothing.
			int newState = 24;
			// Only an exact weather value of 2 takes the rain checks, which give 27 or 28. Any
			// other value is tested for snow, which gives 34.
			if (weather == 2f)
			{
				if (HomeData.Condition_CheckNitu("nitu_state_rain", this.plantState))
				{
					newState = 24;
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_rain1", this.plantState))
				{
					newState = 27;
				}
				else if (HomeData.Condition_CheckNitu("nitu_state_rain2", this.plantState))
				{
					newState = 28;
				}
			}
			else if (HomeData.Condition_CheckNitu("nitu_state_snow", this.plantState))
			{
				newState = 34;
			}
			if (newState != 24)
			{
				this.ChangePlaceState(newState);
			}
		}
	}

	public override void BeShowPlant(PlacePlantParam plantParam)
	{
		// A saved param restores every care field, with isDead stored as 1 for true. Without one
		// the plot starts fresh: state 0, the first plant from HomeData.GetNituWupings, health 140
		// and every other counter 0.
		if (plantParam != null)
		{
			this.plantState = plantParam.plantState;
			this.plantName = plantParam.plantName;
			this.lastPlantWater = plantParam.lastPlantWater;
			this.waterDay = plantParam.waterDay;
			this.healthDay = plantParam.healthDay;
			this.nextLevelDay = plantParam.nextLevelDay;
			this.serviceDay = plantParam.serviceDay;
			this.wormComeCd = plantParam.wormComeCd;
			this.needWaterCd = plantParam.needWaterCd;
			this.putShitCd = plantParam.putShitCd;
			this.isDead = plantParam.isDead == 1;
		}
		else
		{
			this.plantState = 0;
			this.plantName = HomeData.GetNituWupings()[0];
			this.lastPlantWater = this.plantName;
			this.waterDay = 0;
			this.healthDay = 140;
			this.nextLevelDay = 0;
			this.serviceDay = 0;
			this.wormComeCd = 0;
			this.needWaterCd = 0;
			this.putShitCd = 0;
			this.isDead = false;
		}
	}

	public PlacePlantParam GetPlacePlantParam()
	{
		// Mirrors BeShowPlant field for field. pickNum is left out and rebuilt from HomeData in
		// Start.
		return new PlacePlantParam
		{
			plantState = this.plantState,
			plantName = this.plantName,
			lastPlantWater = this.lastPlantWater,
			waterDay = this.waterDay,
			healthDay = this.healthDay,
			nextLevelDay = this.nextLevelDay,
			serviceDay = this.serviceDay,
			wormComeCd = this.wormComeCd,
			needWaterCd = this.needWaterCd,
			putShitCd = this.putShitCd,
			isDead = this.isDead ? 1 : 0
		};
	}
}
