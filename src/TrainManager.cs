/*
 * Drives the current train task. FinishTheTask advances PlayerDataManager's trainStart and
 * trainStartOrder, destroys the old task's points, registers the new ones into hashTransMap
 * through SetTranPoints, and schedules StartTipThings. FixedUpdate aims arrowPoint at targetVe3
 * while showPoint is set. RemoveTranPoint drops a finished point and passes the next id to
 * CountNextTask. For construct type 7, CountNextTask waits the station delay and then calls
 * ShowTheTask, which totals fin_sum over finished points and hands it to a shoot view or to the
 * main view's finish tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class TrainManager : MonoBehaviour
{
	/// <summary>
	/// The static instance and the empty point map are set up here, before FinishTheTask or
	/// SetTranPoints can write into the map.
	/// </summary>
	private void Awake()
	{
		TrainManager.instance = this;
		this.arrowSprite = this.arrowPoint.GetComponent<SpriteRenderer>();
		this.hashTransMap = new Dictionary<int, GameObject>();
	}

	private void Start()
	{
		base.StartCoroutine(this.ReCountMap());
	}

	private IEnumerator ReCountMap()
	{
		// After the first frame ends, the arrow is turned to lie along the direction from the
		// train to the arrow.
		yield return new WaitForEndOfFrame();
		// Converts the Atan2 result from radians to degrees.
		float angle = Mathf.Atan2(this.arrowPoint.transform.position.y - base.transform.position.y, this.arrowPoint.transform.position.x - base.transform.position.x) * 180f / Mathf.PI;
		this.arrowPoint.transform.eulerAngles = new Vector3(0f, 0f, angle);
		yield break;
	}

	private void FixedUpdate()
	{
		// While trainTalk is set, the arrow keeps whatever state and pose it had.
		if (this.trainTalk)
		{
			return;
		}
		if (this.showPoint && this.targetVe3 != null)
		{
			Vector3 target = this.targetVe3;
			target.z = base.transform.position.z;
			Vector3 position = base.transform.position;
			float dx = target.x - position.x;
			float dy = target.y - position.y;
			// A target in the box from 7 left to 7 right and from 8 below to 6 above the train
			// hides the arrow. For example, dx 3 and dy −5 hides it.
			if (-7f < dx && dx < 7f && -8f < dy && dy < 6f)
			{
				this.arrowPoint.gameObject.SetActive(false);
				return;
			}
			else
			{
				this.arrowPoint.gameObject.SetActive(true);
				if (-4.8f < dx && dx < 5.1f && -6.8f < dy && dy < 2.3f)
				{
					float distance = (target - position).magnitude;
					Vector3 direction = new Vector3(dx / distance, dy / distance, 0f);
					this.arrowPoint.position = position + direction * 2f;
				}
				else
				{
					this.arrowPoint.localPosition = new Vector3(this.arrowPoint.localPosition.x, -3f, 0f);
				}
				// Angle360 turns the target into a 0–360 rotation around z.
				float angle = this.Angle360(target);
				this.arrowPoint.transform.eulerAngles = new Vector3(0f, 0f, angle);
				// The blue channel pulses by 0.01 per fixed step between 0.1 and 1, flipping
				// direction at each end. Going from 0.1 up to 1 takes 90 steps.
				if (this.arrowColorDown)
				{
					this.arrowSprite.color = new Color(this.arrowSprite.color.r, this.arrowSprite.color.g, this.arrowSprite.color.b + 0.01f);
					if (this.arrowSprite.color.b >= 1f)
					{
						this.arrowColorDown = false;
					}
				}
				else
				{
					this.arrowSprite.color = new Color(this.arrowSprite.color.r, this.arrowSprite.color.g, this.arrowSprite.color.b - 0.01f);
					if (this.arrowSprite.color.b <= 0.1f)
					{
						this.arrowColorDown = true;
					}
				}
			}
		}
		else
		{
			// The arrow is hidden whenever showPoint is off.
			this.arrowPoint.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Acts on the next Wuping's construct type. Type 0 shows the move button with a tutorial hand,
	/// type 1 lights the shop news dot, and type 7 schedules the task finish and shows the Wuping's
	/// tip. Other types, and ids of zero or below, do nothing.
	/// </summary>
	private void CountNextTask(int id)
	{
		if (id <= 0)
		{
			return;
		}
		Wuping wupingCfg = StageGameData.getWupingCfg(id);
		int constructTypeId = (int)wupingCfg.getConstructTypeId();
		if (constructTypeId != 0)
		{
			if (constructTypeId != 1)
			{
				if (constructTypeId == 7)
				{
					// The base delay comes from TrainUtil for the Wuping's construct_start_id and
					// construct_order.
					float delay = TrainUtil.GetTrainTimeBet(wupingCfg.construct_start_id, wupingCfg.construct_order);
					if (PlayController.instance.isTrainShow())
					{
						// While the train is showing, the delay is capped at trainStayBegin −
						// trainShowSeconds − goldTrainTimeBet. For example, stay begin 100, show
						// 20 and gold bet 5 cap a 90-second delay to 75.
						if ((PlayerDataManager.instance.trainStayBegin - StageGameData.trainShowSeconds) - PlayerDataManager.instance.goldTrainTimeBet <= delay)
						{
							delay = (PlayerDataManager.instance.trainStayBegin - StageGameData.trainShowSeconds) - PlayerDataManager.instance.goldTrainTimeBet;
						}
					}
					else if (PlayerDataManager.instance.goldTrainStayBegin <= PlayerDataManager.instance.trainStayBegin && PlayerDataManager.instance.trainStayBegin - PlayerDataManager.instance.goldTrainStayBegin < StageGameData.trainShowSeconds && (PlayerDataManager.instance.trainStayBegin - StageGameData.trainShowSeconds) - PlayerDataManager.instance.goldTrainTimeBet <= delay)
					{
						// When the train is not showing, the same cap applies only if the gold
						// stay began no later than trainStayBegin and less than trainShowSeconds
						// before it.
						delay = (PlayerDataManager.instance.trainStayBegin - StageGameData.trainShowSeconds) - PlayerDataManager.instance.goldTrainTimeBet;
					}
					// A delay that is capped to zero or below finishes the task at once instead of
					// scheduling it.
					if (delay > 0f)
					{
						base.StartCoroutine(this.StartTipThings(id, delay));
					}
					else
					{
						this.ShowTheTask();
					}
					// The tip is shown now, not when the scheduled finish fires.
					TrainTaskManager.instance.ShowText(StageGameData.getWupingCfg(id).tip);
				}
			}
			else
			{
				PlayerUseManager.instance.setNewsRedEnable(DialogType.SHOP_TYPE, true);
			}
		}
		else
		{
			this.moveBtn.gameObject.SetActive(true);
			TutorialHandManager.instance.ShowArrowHand(this.moveBtn);
		}
	}

	private void ShowTheTask()
	{
		if (PlayController.instance == null)
		{
			return;
		}
		// finSum starts at one and adds the fin_sum of each finished point. For example, finished
		// points with fin_sum 3 and 2 give 6.
		int finSum = 1;
		foreach (int id in StageGameData.map_trains[PlayerDataManager.instance.trainStart])
		{
			// A task id with no registered point aborts the whole finish, so trainStay is left as
			// it was.
			if (!this.hashTransMap.ContainsKey(id))
			{
				return;
			}
			int fin_sum = StageGameData.getWupingCfg(id).fin_sum;
			// A negative id counts when its RootGroup reports IsAllHideDone. A positive id counts
			// when the player holds enough. Zero adds nothing.
			if (id < 0)
			{
				if (this.hashTransMap[id].GetComponent<RootGroup>().IsAllHideDone())
				{
					finSum += fin_sum;
				}
			}
			else if (id > 0)
			{
				// The held amount must reach the Wuping's fin_sum only when the point carries a
				// WupingItem. Otherwise one is enough.
				int neededCount = 1;
				if (this.hashTransMap[id].GetComponent<WupingItem>() != null)
				{
					neededCount = StageGameData.getWupingCfg(id).fin_sum;
				}
				if (PlayController.instance.GetItemNumById(id) >= neededCount)
				{
					finSum += fin_sum;
				}
			}
		}
		// shootViewShown records that a shoot view took over the tip, so the main view's finish
		// tip is skipped.
		bool shootViewShown = false;
		// A bird point takes priority over a frog point. If the matching shoot view is absent, the
		// main view's tip is used instead.
		if (this.birdPoint != null)
		{
			this.ShowBirdObj();
			if (DialogManager.instance.diaShootMainView != null)
			{
				DialogManager.instance.diaShootMainView.changePoint(this.topRect);
				shootViewShown = true;
			}
		}
		else if (this.frogPoint != null)
		{
			this.ShowFrogObj();
			if (DialogManager.instance.diaFrogShootMainView != null)
			{
				DialogManager.instance.diaFrogShootMainView.changePoint(this.frogShootPoint, this.jinanmaPoint);
				shootViewShown = true;
			}
		}
		if (!shootViewShown)
		{
			float nextDuration;
			// Reads the duration of the next order at this start, falling back to
			// trainNewDurations[0][0] past the last order.
			if (StageGameData.trainNewDurations[PlayerDataManager.instance.trainStart].Length > PlayerDataManager.instance.trainStartOrder + 1)
			{
				nextDuration = StageGameData.trainNewDurations[PlayerDataManager.instance.trainStart][PlayerDataManager.instance.trainStartOrder + 1];
			}
			else
			{
				nextDuration = StageGameData.trainNewDurations[0][0];
			}
			if (DialogManager.instance.diaMainView != null)
			{
				// Compares against this component's trainStart copy, which FinishTheTask sets at
				// its end. A match passes littleHardWood to the tip.
				if (nextDuration == StageGameData.trainNewDurations[TrainManager.instance.trainStart][0])
				{
					DialogManager.instance.diaMainView.showTaskFinishTip(PlayController.instance.changeTrainCon(PlayerDataManager.instance.trainStart), finSum, this.littleHardWood);
				}
				else
				{
					DialogManager.instance.diaMainView.showTaskFinishTip(PlayController.instance.changeTrainCon(PlayerDataManager.instance.trainStart), finSum, null);
				}
			}
		}
		// Every path past the early returns ends the stay, whichever view showed the tip.
		PlayerDataManager.instance.trainStay = false;
	}

	private IEnumerator StartTipThings(int type, float time)
	{
		// After the wait, nothing happens if the stage or PlayController is gone.
		yield return new WaitForSeconds(time);
		if (StageManager.instance != null && PlayController.instance != null)
		{
			if (!PlayController.instance.isTrainShow())
			{
				// When the train is not showing and a gold stay began less than trainShowSeconds
				// before trainStayBegin, the tip is deferred again if time − 0.2 is at most
				// goldTrainTimeBet. For example, time 3 with gold bet 5 waits another 3 seconds.
				if (PlayerDataManager.instance.goldTrainStayBegin <= PlayerDataManager.instance.trainStayBegin && PlayerDataManager.instance.trainStayBegin - PlayerDataManager.instance.goldTrainStayBegin < StageGameData.trainShowSeconds && time - 0.2f <= PlayerDataManager.instance.goldTrainTimeBet)
				{
					base.StartCoroutine(this.StartTipThings(0, Mathf.Min(time, PlayerDataManager.instance.goldTrainTimeBet)));
				}
				else
				{
					// Otherwise the river is activated after the gold boom and the task finish is
					// shown.
					base.StartCoroutine(this.WaitShowTheParticle(this.river.gameObject, true));
					this.ShowTheTask();
				}
			}
			else
			{
				// During the show, the tip is retried after what remains until trainStayBegin −
				// trainShowSeconds − goldTrainTimeBet. For example, stay begin 120, now 90, show
				// 20 and gold bet 5 leave 5 seconds. With nothing left the stay just ends, without
				// ShowTheTask.
				float timeLeft = PlayerDataManager.instance.trainStayBegin - Time.time - StageGameData.trainShowSeconds - PlayerDataManager.instance.goldTrainTimeBet;
				if (timeLeft > 0f)
				{
					base.StartCoroutine(this.StartTipThings(0, timeLeft));
				}
				else
				{
					PlayerDataManager.instance.trainStay = false;
				}
			}
		}
		yield break;
	}

	public void FinishTheTask()
	{
		// trainOrders holds this start's last order. With −1 the start and order counters are not
		// changed.
		int lastOrder = StageGameData.trainOrders[PlayerDataManager.instance.trainStart];
		if (lastOrder != -1)
		{
			// Before the last order only the order advances. At the last order, trainStart jumps
			// to the first of hardFirst[0..3], then easyMidFirst[1..4], that lies above it, and
			// the order resets to 0. For example, with hardFirst[0] at 10 and hardFirst[1] at 20,
			// start 15 moves to 20.
			if (PlayerDataManager.instance.trainStartOrder < lastOrder)
			{
				PlayerDataManager.instance.trainStartOrder++;
			}
			else
			{
				if (PlayerDataManager.instance.trainStart < StageGameData.act2First[1])
				{
					LinkageHelp.linkTrack(41423986, 5);
				}
				if (PlayerDataManager.instance.trainStart < StageGameData.hardFirst[0])
				{
					PlayerDataManager.instance.trainStart = StageGameData.hardFirst[0];
				}
				else if (PlayerDataManager.instance.trainStart < StageGameData.hardFirst[1])
				{
					PlayerDataManager.instance.trainStart = StageGameData.hardFirst[1];
				}
				else if (PlayerDataManager.instance.trainStart < StageGameData.hardFirst[2])
				{
					PlayerDataManager.instance.trainStart = StageGameData.hardFirst[2];
				}
				else if (PlayerDataManager.instance.trainStart < StageGameData.hardFirst[3])
				{
					PlayerDataManager.instance.trainStart = StageGameData.hardFirst[3];
				}
				else if (PlayerDataManager.instance.trainStart < StageGameData.easyMidFirst[1])
				{
					PlayerDataManager.instance.trainStart = StageGameData.easyMidFirst[1];
				}
				else if (PlayerDataManager.instance.trainStart < StageGameData.easyMidFirst[2])
				{
					PlayerDataManager.instance.trainStart = StageGameData.easyMidFirst[2];
				}
				else if (PlayerDataManager.instance.trainStart < StageGameData.easyMidFirst[3])
				{
					PlayerDataManager.instance.trainStart = StageGameData.easyMidFirst[3];
				}
				else if (PlayerDataManager.instance.trainStart < StageGameData.easyMidFirst[4])
				{
					PlayerDataManager.instance.trainStart = StageGameData.easyMidFirst[4];
				}
				else
				{
					// Past every listed entry, trainStart stays where it is and startChapter is
					// reset to 0.
					PlayerDataManager.instance.startChapter = 0;
				}
				// canGuide is switched off only when the resulting start lies below
				// easyMidFirst[1].
				if (PlayerDataManager.instance.trainStart < StageGameData.easyMidFirst[1] && PlayerDataManager.instance.canGuide)
				{
					PlayerDataManager.instance.canGuide = false;
				}
				PlayerDataManager.instance.trainStartOrder = 0;
			}
		}
		if (this.hashTransMap.Count > 0)
		{
			// Every surviving point object of the old task is destroyed, and the map is emptied
			// before the new points are registered.
			GameObject[] points = this.hashTransMap.Values.ToArray<GameObject>();
			foreach (GameObject pointObj in points)
			{
				if (pointObj != null)
				{
					UnityEngine.Object.Destroy(pointObj);
				}
			}
			this.hashTransMap.Clear();
		}
		// This field records when the stay started. PlayerDataManager's trainStayBegin is set
		// below to the moment the tip is due, which StartTipThings later measures against.
		this.trainStayBegin = Time.time;
		PlayController.instance.changeStageData();
		// The points come from the "Points" child of the new start's TrainPointOut.
		// GetComponentsInChildren also returns that Points transform itself.
		this.SetTranPoints(this.trainPointOuts[PlayerDataManager.instance.trainStart].transform.Find("Points").GetComponentsInChildren<Transform>());
		float newTrainStayTime = this.GetNewTrainStayTime();
		base.StartCoroutine(this.StartTipThings(0, newTrainStayTime));
		PlayerDataManager.instance.trainStayBegin = Time.time + newTrainStayTime;
		PlayController.instance.stopTrainAnim();
		if (lastOrder == 0)
		{
			this.moveBtn.gameObject.SetActive(false);
			this.smallMapBtn.gameObject.SetActive(false);
			this.bigMapBtn.gameObject.SetActive(false);
		}
		// The train is put at a fixed pose, then the camera is reset and turned onto it.
		base.transform.position = new Vector3(0f, -9f, 96.42f);
		base.transform.localEulerAngles = Vector3.zero;
		StageManager.instance.ResetCamera();
		StageManager.instance.CameraLookTrain();
		this.showPoint = false;
		// These local copies are what ShowTheTask compares against.
		this.trainStart = PlayerDataManager.instance.trainStart;
		this.trainStartOrder = PlayerDataManager.instance.trainStartOrder;
	}

	/// <summary>
	/// An unknown key is skipped, and CountNextTask runs either way with the next showable id.
	/// </summary>
	public void RemoveTranPoint(int hashCode)
	{
		if (this.hashTransMap.ContainsKey(hashCode))
		{
			this.hashTransMap.Remove(hashCode);
		}
		this.CountNextTask(PlayerDataManager.instance.findSpecCanShowId());
	}

	/// <summary>
	/// Registers this task's points in hashTransMap and places special objects. The keys are the ids,
	/// the root group objects' hashes, or frog hashes.
	/// </summary>
	private void SetTranPoints(Transform[] points)
	{
		// The arrow is reset under the train and shown. FixedUpdate then decides whether it stays
		// visible.
		this.arrowPoint.localPosition = new Vector3(0.5f, -3f, this.arrowPoint.localPosition.z);
		this.arrowPoint.gameObject.SetActive(true);
		int taskId = StageGameData.map_trains[PlayerDataManager.instance.trainStart][PlayerDataManager.instance.trainStartOrder];
		// A non-negative task id aims at its points. A negative id aims 6 right and 2 below the
		// train.
		if (taskId >= 0)
		{
			this.targetVe3 = this.CountManyTargetVe3(points);
		}
		else
		{
			this.targetVe3 = new Vector3(base.transform.position.x + 6f, base.transform.position.y - 2f, base.transform.position.z);
		}
		foreach (Transform point in points)
		{
			// A RootGroup point whose parts are all hidden is keyed by its GameObject hash. A
			// RootGroup point with parts still showing falls through to the WupingItem checks.
			if (point.gameObject.GetComponent<RootGroup>() != null && point.gameObject.GetComponent<RootGroup>().isAllHide())
			{
				this.hashTransMap[point.gameObject.GetHashCode()] = point.gameObject;
			}
			else
			{
				WupingItem item = point.GetComponent<WupingItem>();
				if (item != null)
				{
					// The id 0 point is moved to floorTreePoint. The static tree positions and
					// gangcao on part follow it.
					if (item.id == 0)
					{
						Transform parent = point.parent;
						// Inside a TrainPoint under a TrainPointOut, the TrainPointOut's
						// floorTreePointOut is moved instead of the point.
						if (parent.name.Contains("TrainPoint") && parent.parent != null && parent.parent.name.Contains("TrainPointOut"))
						{
							TrainPointOut pointOut = parent.parent.GetComponent<TrainPointOut>();
							int currentTaskId = StageGameData.map_trains[PlayerDataManager.instance.trainStart][PlayerDataManager.instance.trainStartOrder];
							// For task ids 44 to 56 while the floor tree is not on a Floor Wuping,
							// a tracking event fires. Task 44 then removes its own point and
							// recounts, and other tasks show the sleep tip.
							if (!this.CheckTheFloorTreeIsRightPos() && currentTaskId != 21 && currentTaskId != 23 && currentTaskId != 65 && currentTaskId != 66 && currentTaskId >= 44 && currentTaskId <= 56)
							{
								LinkageHelp.linkTrack(41424258, PlayerDataManager.instance.findSpecCanShowId());
								if (currentTaskId == 44)
								{
									this.RemoveTranPoint(currentTaskId);
								}
								else
								{
									DialogManager.instance.ShowSleepTip();
								}
								pointOut.floorTreePointOut.position = this.floorTreePoint.position;
								// Random offset: x shifts by an even step from −4 to 4, since
								// Range(-2,3) yields −2..2 and is doubled. y shifts by an integer
								// from −5 to 4, because the integer upper bound is exclusive.
								pointOut.floorTreePointOut.localPosition = new Vector3(pointOut.floorTreePointOut.localPosition.x + Convert.ToSingle(UnityEngine.Random.Range(-2, 3) * 2), pointOut.floorTreePointOut.localPosition.y + Convert.ToSingle(UnityEngine.Random.Range(-5, 5)), pointOut.floorTreePointOut.localPosition.z);
								part.currTreePos = pointOut.floorTreePointOut.position;
							}
							else
							{
								pointOut.floorTreePointOut.position = this.floorTreePoint.position;
								pointOut.floorTreePointOut.localPosition = new Vector3(pointOut.floorTreePointOut.localPosition.x + Convert.ToSingle(UnityEngine.Random.Range(-2, 3) * 2), pointOut.floorTreePointOut.localPosition.y + Convert.ToSingle(UnityEngine.Random.Range(-5, 5)), pointOut.floorTreePointOut.localPosition.z);
								part.currTreePos = pointOut.floorTreePointOut.position;
							}
							part.initTreePos = pointOut.floorTreePointOut.localPosition;
							// Only one gancao stays active, index 0 for task 65, 1 for 66 and 2
							// otherwise, and part.gangcao points at it. Index 2 can be read, so a
							// non-empty array needs three entries.
							if (this.gancaos != null && this.gancaos.Length > 0)
							{
								for (int i = 0; i < this.gancaos.Length; i++)
								{
									this.gancaos[i].gameObject.SetActive(false);
								}
								if (currentTaskId == 65)
								{
									this.gancaos[0].gameObject.SetActive(true);
									part.gangcao = this.gancaos[0].gameObject;
								}
								else if (currentTaskId == 66)
								{
									this.gancaos[1].gameObject.SetActive(true);
									part.gangcao = this.gancaos[1].gameObject;
								}
								else
								{
									this.gancaos[2].gameObject.SetActive(true);
									part.gangcao = this.gancaos[2].gameObject;
								}
							}
						}
						else
						{
							int currentTaskId = StageGameData.map_trains[PlayerDataManager.instance.trainStart][PlayerDataManager.instance.trainStartOrder];
							// Outside a TrainPointOut, the point itself takes floorTreePoint's
							// local position, with no random offset.
							point.localPosition = this.floorTreePoint.localPosition;
							if (this.gancaos != null && this.gancaos.Length > 0)
							{
								for (int i = 0; i < this.gancaos.Length; i++)
								{
									this.gancaos[i].gameObject.SetActive(false);
								}
								if (currentTaskId == 65)
								{
									this.gancaos[0].gameObject.SetActive(true);
									part.gangcao = this.gancaos[0].gameObject;
								}
								else if (currentTaskId == 66)
								{
									this.gancaos[1].gameObject.SetActive(true);
									part.gangcao = this.gancaos[1].gameObject;
								}
								else
								{
									this.gancaos[2].gameObject.SetActive(true);
									part.gangcao = this.gancaos[2].gameObject;
								}
							}
							part.currTreePos = point.position;
							part.initTreePos = point.localPosition;
						}
					}
					else if (item.id == -2)
					{
						// A −2 point is shifted by the river's local offset, and each WaterFire
						// child gets ResetParentEffect(river). It is not added to hashTransMap.
						point.localPosition += this.river.localPosition;
						WaterFire[] waterFires = point.gameObject.GetComponentsInChildren<WaterFire>();
						if (waterFires.Length > 0)
						{
							for (int i = 0; i < waterFires.Length; i++)
							{
								waterFires[i].ResetParentEffect(this.river);
							}
						}
					}
					else if (item.id == 999)
					{
						// The 999 point gets a box collider sized to twice the grandparent mesh
						// bounds times that object's scale. For example, bounds 1×2×1 at scale 3
						// give 6×12×6.
						Bounds bounds = point.parent.parent.GetComponent<MeshFilter>().mesh.bounds;
						Vector3 size = new Vector3(bounds.size.x * 2f, bounds.size.y * 2f, bounds.size.z * 2f);
						size.x *= point.parent.parent.localScale.x;
						size.y *= point.parent.parent.localScale.y;
						size.z *= point.parent.parent.localScale.z;
						point.localScale = size;
						point.gameObject.AddComponent<BoxCollider>();
						// It is placed at the great-grandparent shifted in z by this start's
						// frogOffsets entry, and keyed by this start's frogHashs entry.
						point.position = new Vector3(point.parent.parent.parent.position.x, point.parent.parent.parent.position.y, point.parent.parent.parent.position.z + (float)TrainConstants.frogOffsets[PlayerDataManager.instance.trainStart]);
						this.hashTransMap[TrainConstants.frogHashs[PlayerDataManager.instance.trainStart]] = point.gameObject;
					}
					else
					{
						// Any other id is keyed by itself. A later point with the same id replaces
						// the earlier one.
						this.hashTransMap[item.id] = point.gameObject;
					}
				}
			}
		}
	}

	/// <summary>
	/// Plays the gold boom at frogPoint, then sets obj active to tr after the same 0.5 seconds.
	/// </summary>
	private IEnumerator WaitShowTheParticle(GameObject obj, bool tr)
	{
		float boomRate = 0.5f;
		EffectManager.instance.ShowGoldBoom(this.frogPoint.position, boomRate);
		yield return new WaitForSeconds(boomRate);
		obj.SetActive(tr);
		yield break;
	}

	/// <summary>
	/// Vector3.Angle gives 0–180 from the train's up to the target, and the target's world x
	/// against −0.3 decides when to mirror it. For example, 45° with x −1 returns 315, and 120°
	/// with x 2 returns 240.
	/// </summary>
	private float Angle360(Vector3 to)
	{
		float angle = Vector3.Angle(base.transform.up.normalized, (to - base.transform.position).normalized);
		if (to.x <= -0.3f && angle < 90f)
		{
			return 360f - angle;
		}
		if (to.x > -0.3f && angle > 90f)
		{
			return 360f - angle;
		}
		return angle;
	}

	/// <summary>
	/// Picks the arrow target. The first positive id or a special id (0, 65, 66, 999) locks it
	/// through targetLocked = 1. Other non-positive ids average their positions, each weighted 12.
	/// </summary>
	private Vector3 CountManyTargetVe3(Transform[] points)
	{
		Vector3 result = Vector3.zero;
		float totalWeight = 0f;
		int targetLocked = 0;
		foreach (Transform point in points)
		{
			// Objects named with PointOut or WaterFire are skipped.
			if (!point.gameObject.name.Contains("PointOut"))
			{
				if (!point.gameObject.name.Contains("WaterFire"))
				{
					WupingItem item = point.GetComponent<WupingItem>();
					Wuping wuping = (item != null) ? StageGameData.getWupingCfg(item.id) : default(Wuping);
					// PackageOpen Wupings with construct_order 0 or below are reactivated as a
					// side effect.
					if (item != null && wuping.Type == "PackageOpen" && wuping.construct_order <= 0)
					{
						point.gameObject.SetActive(true);
					}
					// Only Wupings the player has not built count toward the target.
					if (item != null && PlayerDataManager.instance.hasBuildWuping(item.id) == 0)
					{
						// While the arrow is away from the origin and the floor tree is not on a
						// Floor, only id 44 can set the target, and it does not lock it.
						if (this.arrowPoint.position != Vector3.zero && !this.CheckTheFloorTreeIsRightPos())
						{
							if (item.id == 44 && targetLocked == 0)
							{
								result = point.position;
								totalWeight += 12f;
							}
						}
						else if (item.id == 0)
						{
							result = point.position;
							totalWeight += 12f;
							targetLocked = 1;
						}
						else
						{
							if (item.id != 65)
							{
								if (item.id != 66)
								{
									if (item.id != 999)
									{
										if (item.id == -2)
										{
											// A −2 point aims at its grandparent and replaces any
											// earlier target without locking.
											result = point.parent.parent.position;
											totalWeight += 12f;
										}
										else
										{
											// Ids 0, 65, 66 and 999 overwrite the target even
											// after a lock. A positive id is taken only while no
											// lock is set.
											if (item.id > 0)
											{
												if (targetLocked == 0)
												{
													result = point.position;
													totalWeight += 12f;
													targetLocked = 1;
												}
											}
											else if (targetLocked != 1)
											{
												// The origin serves as "no target yet", so a point
												// exactly at the origin does not seed the average.
												if (result == Vector3.zero)
												{
													result = point.position;
													totalWeight += 12f;
												}
												else
												{
													// Running average, each point weighing 12: one point at
													// (0,0) and a new one at (6,0) give (0·12 + 6·12)/24 = 3.
													result = (result * totalWeight + point.position * 12f) / (totalWeight + 12f);
													totalWeight += 12f;
												}
											}
										}
									}
									else
									{
										result = point.position;
										totalWeight += 12f;
										targetLocked = 1;
									}
								}
								else
								{
									result = point.position;
									totalWeight += 12f;
									targetLocked = 1;
								}
							}
							else
							{
								result = point.position;
								totalWeight += 12f;
								targetLocked = 1;
							}
						}
					}
				}
			}
		}
		// When nothing set a target, it falls back to the same spot SetTranPoints uses for
		// negative task ids.
		if (result == Vector3.zero)
		{
			result = new Vector3(base.transform.position.x + 6f, base.transform.position.y - 2f, base.transform.position.z);
		}
		return result;
	}

	/// <summary>
	/// True only when floorTree carries a WupingItem whose Wuping Type is "Floor".
	/// </summary>
	public bool CheckTheFloorTreeIsRightPos()
	{
		return !(this.floorTree.gameObject.GetComponent<WupingItem>() == null) && StageGameData.getWupingCfg(this.floorTree.gameObject.GetComponent<WupingItem>().id).Type == "Floor";
	}

	/// <summary>
	/// Calls SleepDataStatus(false) on the part under point 44, if that point is registered and has
	/// such a part.
	/// </summary>
	public void SleepToWakeUp()
	{
		if (this.hashTransMap.ContainsKey(44))
		{
			Transform point = this.hashTransMap[44].transform;
			if (point.GetComponentInChildren<part>() != null)
			{
				point.GetComponentInChildren<part>().SleepDataStatus(false);
			}
		}
	}

	public void ShowFrogObj()
	{
		if (this.frogAI != null)
		{
			this.frogAI.frogIcon.gameObject.SetActive(true);
		}
	}

	public void ShowBirdObj()
	{
		if (this.frogAI != null)
		{
			this.frogAI.birdIcon.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Start 13 hides the frog icon and start 28 hides the bird icon. Other starts change nothing.
	/// </summary>
	public void HideShowShoot()
	{
		if (PlayerDataManager.instance.trainStart == 13)
		{
			if (this.frogAI != null)
			{
				this.frogAI.frogIcon.gameObject.SetActive(false);
			}
		}
		else if (PlayerDataManager.instance.trainStart == 28 && this.frogAI != null)
		{
			this.frogAI.birdIcon.gameObject.SetActive(false);
		}
	}

	public static TrainManager instance;

	public RectTransform moveBtn;

	public RectTransform buildToolBtn;

	public RectTransform buildFireBtn;

	public RectTransform buildTrapBtn;

	public RectTransform buildClickHouseBtn;

	public RectTransform buildClickFireBtn;

	public RectTransform buildClickTrapBtn;

	public RectTransform throwStoneBtn;

	public RectTransform packageBtn;

	public RectTransform smallMapBtn;

	public RectTransform bigMapBtn;

	public RectTransform peopleStatusBtn;

	public FrogAI frogAI;

	public Transform river;

	public Transform floorTreePoint;

	public Transform[] bigLeafs;

	public Transform[] tengtiaos;

	public Transform floorTree;

	public Transform[] stones;

	public Transform frogPoint;

	public Transform birdPoint;

	public Transform littleHardWood;

	public Transform[] gancaos;

	public Transform shuzhi;

	public Transform[] fireWoods;

	public GameObject[] trainPointOuts;

	/// <summary>
	/// ShowTheTask needs every task id of the current order present here. RemoveTranPoint drops
	/// entries, and FinishTheTask destroys and clears them all.
	/// </summary>
	private Dictionary<int, GameObject> hashTransMap;

	public Transform arrowPoint;

	/// <summary>
	/// Replaced in Awake with arrowPoint's SpriteRenderer.
	/// </summary>
	public SpriteRenderer arrowSprite;

	/// <summary>
	/// Set by SetTranPoints, and read by FixedUpdate for the arrow's position and rotation.
	/// </summary>
	public Vector3 targetVe3;

	private bool showPoint;

	/// <summary>
	/// True while the blue channel is rising.
	/// </summary>
	private bool arrowColorDown;

	public int trainStart;

	private int trainStartOrder;

	/// <summary>
	/// While set, FixedUpdate leaves the arrow as it is.
	/// </summary>
	private bool trainTalk;

	private float trainTimeBet;

	private string[] currentTalks;

	public GameObject shootFrogShowObj;

	public GameObject shootBirdShowObj;
}
