/*
 * A tree hiding a scroll and a sword for archive task 571 that stages a chase by
 * JuqingManageScript.wuculeRole. Each frame, Update re-layers and re-stacks the tree parts from
 * the player's depth. brokenShu marks a running chase and brokenShuEnd a resolved tree.
 * OnTriggerEnter starts the chase or, outside one, runs the once-only reveal. OnTriggerExit on a
 * Player collider ends the chase and records progress, and DoCaijiJuanzhou resolves the tree
 * directly. BeShow and SetDestory put a broken tree at a fixed spot.
 */
using DG.Tweening;
using UnityEngine;

public class HideTaskDibaotianxingTree : BaseStayHurtWupi
{
	public Transform treeTop;

	public Transform treeTopShadow;

	public Transform treeDown;

	public GameObject juanzhou;

	/// <summary>
	/// True while the chase runs; it blocks a second start and the reveal branch.
	/// </summary>
	private bool brokenShu;

	/// <summary>
	/// Set once the tree is resolved; after that OnTriggerExit no longer resets the role.
	/// </summary>
	private bool brokenShuEnd;

	private void Update()
	{
		// Skips frames until a player object exists.
		if (!GlobalVariables.Instance.playerGameObject)
		{
			return;
		}
		float z = GlobalVariables.Instance.playerGameObject.transform.localPosition.z;
		// Four bands of the player's local z: above 90, above 0, above -90, and the rest. For
		// example z = 50 puts treeTop at local z 29 on layer 11 and treeDown at 1 with its
		// children on layer 0. treeDown's children join layer 11 only in the last band, and
		// foreach covers direct children only.
		if (z > 90f)
		{
			treeTop.gameObject.layer = 11;
			treeTopShadow.gameObject.layer = 11;
			foreach (Transform child in treeDown)
			{
				child.gameObject.layer = 0;
			}
			treeTop.localPosition = new Vector3(0f, 0f, 20f);
			treeDown.localPosition = new Vector3(0f, 0f, -8f);
		}
		else if (z > 0f)
		{
			treeTop.gameObject.layer = 11;
			treeTopShadow.gameObject.layer = 11;
			foreach (Transform child in treeDown)
			{
				child.gameObject.layer = 0;
			}
			treeTop.localPosition = new Vector3(0f, 0f, 29f);
			treeDown.localPosition = new Vector3(0f, 0f, 1f);
		}
		else if (z > -90f)
		{
			treeTop.gameObject.layer = 12;
			treeTopShadow.gameObject.layer = 12;
			foreach (Transform child in treeDown)
			{
				child.gameObject.layer = 0;
			}
			treeTop.localPosition = new Vector3(0f, 0f, 0f);
			treeDown.localPosition = new Vector3(0f, 0f, -10f);
		}
		else
		{
			treeTop.gameObject.layer = 11;
			treeTopShadow.gameObject.layer = 11;
			foreach (Transform child in treeDown)
			{
				child.gameObject.layer = 11;
			}
			treeTop.localPosition = new Vector3(0f, 0f, 20f);
			treeDown.localPosition = new Vector3(0f, 0f, 10f);
		}
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		// A broken tree is parked at a fixed world position with its first child, collider and
		// scroll hidden, and the animator held on Broken.
		if (isBroken != 0)
		{
			base.transform.position = new Vector3(1524.4f, 1097.55f, -400f);
			SetJuanZhou(value: false);
			base.transform.GetChild(0).gameObject.SetActive(value: false);
			coll.enabled = false;
			objAnim.enabled = true;
			objAnim.SetBool("Broken", value: true);
		}
		else if (objAnim.GetCurrentAnimatorStateInfo(0).fullPathHash == Animator.StringToHash("Base Layer.breaking"))
		{
			brokenShu = false;
			brokenShuEnd = true;
			BroadControl();
			objAnim.enabled = false;
		}
	}

	private void CheckTreeStatus()
	{
		// Task 571 at status 0 breaks the tree; any other status, or no entry at all, leaves it a
		// dungeon_item.
		if (GlobalVariables.Instance.arcTaskDict.ContainsKey(571) && GlobalVariables.Instance.arcTaskDict[571].status == 0)
		{
			SaveDestoryWupi();
			tag = "";
			color = new Color(1f, 0.608f, 0.608f, 1f);
			objAnim.enabled = true;
			objAnim.SetBool("Broken", value: true);
			brokenShu = false;
		}
		else
		{
			tag = "dungeon_item";
			objAnim.SetBool("Broken", value: false);
		}
	}

	public override void SetDestory(bool isBig, bool collTrigger)
	{
		base.SetDestory(isBig, collTrigger);
		// Uses the same parking position as BeShow for a broken tree.
		base.transform.position = new Vector3(1524.4f, 1097.55f, -400f);
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (!(collider.gameObject.tag == "DuihuaTanchuang"))
		{
			return;
		}
		// A visit while quest 571 is open and no chase plays starts the chase. There are four
		// chained DOTween moves: 1.5 s, then 2 s, then 3.5 s, then 1 s. Each stage reads the
		// player's position when it starts, so the route follows the player.
		if (GlobalVariables.Instance.arcTaskDict.ContainsKey(571) && GlobalVariables.Instance.arcTaskDict[571].status == 0 && !brokenShu)
		{
			// The chase setup runs once per chase, because brokenShu is set here and cleared only
			// on exit or by CheckTreeStatus.
			GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().SetChangeDirection(Direction.Right);
			utils.PlayAudioClip(broken, GlobalVariables.Instance.playerGameObject.transform.localPosition);
			objAnim.enabled = true;
			brokenShu = true;
			JuqingManageScript.Instance.wuculeRole.SetActive(value: true);
			JuqingManageScript.Instance.wuculeRole.transform.localPosition = new Vector3(1540f, 1103.5f, GlobalVariables.Instance.playerGameObject.transform.localPosition.z);
			// Stage 1 runs from (1540, 1103.5) to 13.5 left of the player, with z taken from
			// utils.GetZ at that point. If the player stands at x 1550 when it starts, the role
			// heads to 1536.5.
			JuqingManageScript.Instance.wuculeRole.transform.DOLocalMove(new Vector3(GlobalVariables.Instance.playerGameObject.transform.localPosition.x - 13.5f, 1103f, (float)utils.GetZ(MapType1.Dungeon, GlobalVariables.Instance.playerGameObject.transform.localPosition.x - 13.5f, 1103f)), 1.5f).SetEase(Ease.Linear).OnComplete(delegate
			{
				JuqingManageScript.Instance.wuculeRole.GetComponent<JuqingWQL>().PlayAudio(2, 0.2f);
				JuqingManageScript.Instance.wuculeRole.GetComponent<JuqingWQL>().DoYinmoAttack(0, 3f, 1f, MarkLayer.LayerJ, 37f * MapCtrl.Instance.js, isHit: true);
				// Stage 2 aims 25.8 left of the player and reuses the player's own z instead of
				// GetZ.
				JuqingManageScript.Instance.wuculeRole.transform.DOLocalMove(new Vector3(GlobalVariables.Instance.playerGameObject.transform.localPosition.x - 25.8f, 1103f, GlobalVariables.Instance.playerGameObject.transform.localPosition.z), 2f).SetEase(Ease.Linear).OnComplete(delegate
				{
					JuqingManageScript.Instance.wuculeRole.GetComponent<JuqingWQL>().DoYinmoAttack(0, 3f, 1f, MarkLayer.LayerJ, 37f * MapCtrl.Instance.js);
					// The negative x scale mirrors the role for stage 3, which goes to 4.8 right
					// of the player.
					JuqingManageScript.Instance.wuculeRole.transform.localScale = new Vector3(-MapCtrl.Instance.js * 0.84f, MapCtrl.Instance.js * 0.84f, 1f);
					JuqingManageScript.Instance.wuculeRole.transform.DOLocalMove(new Vector3(GlobalVariables.Instance.playerGameObject.transform.localPosition.x + 4.8f, 1103f, (float)utils.GetZ(MapType1.Dungeon, GlobalVariables.Instance.playerGameObject.transform.localPosition.x + 4.8f, 1103f)), 3.5f).SetEase(Ease.Linear).OnComplete(delegate
					{
						JuqingManageScript.Instance.wuculeRole.GetComponent<JuqingWQL>().DoYinmoAttack(0, 3f, 1f, MarkLayer.LayerJ, 37f * MapCtrl.Instance.js, isHit: true);
						JuqingManageScript.Instance.wuculeRole.GetComponent<JuqingWQL>().SetWqlAnim(WqlControl.WqlShengqi);
						// The last stage ends on the player's exact local position, and the chat
						// line plays only after it finishes.
						JuqingManageScript.Instance.wuculeRole.transform.DOLocalMove(GlobalVariables.Instance.playerGameObject.transform.localPosition, 1f).SetEase(Ease.Linear).OnComplete(delegate
						{
							JuqingManageScript.Instance.wuculeRole.transform.localScale = new Vector3(-MapCtrl.Instance.js * 0.7f, MapCtrl.Instance.js * 0.7f, 1f);
							GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatChild("[720d93]吾闻花见笑曰，你这般姿色竟会甘愿为妾？[-]", 1.5f);
						});
					});
				});
			});
			color = new Color(1f, 0.608f, 0.608f, 1f);
			// ContainsKey keeps Add from throwing when a later chase adds home button 19 again.
			if (!GlobalVariables.Instance.homeBtnDict.ContainsKey(19))
			{
				GlobalVariables.Instance.homeBtnDict.Add(19, new HomeJuqingBtn());
			}
		}
		else
		{
			// During a chase a visit does nothing more.
			if (brokenShu)
			{
				return;
			}
			// This chat line repeats on every visit outside a chase; the reveal below runs once.
			GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatFather("有人来了？还是把剑放回去吧", 1f);
			if (isFound)
			{
				return;
			}
			// The item shown is the fixed id 2153 with a fixed name, not thingId and thingName;
			// the rewards below still use thingId.
			UpLevelManage.Instance.SetItemShow(2153, "完整康剑");
			GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().isAutoFinding = false;
			isFound = true;
			if (!ymCtrl)
			{
				ymCtrl = GlobalVariables.Instance.playerGameObject.GetComponent<YinmoEvent>();
			}
			ymCtrl.showTanhaoTime = 4f;
			utils.PlayAudioClip(coin, GlobalVariables.Instance.playerGameObject.transform.localPosition);
			GlobalVariables.Instance.hasFoundHideThingDict[wupiId] = thingId;
			// Same three-way reward as the stone: status 0 only reveals, 2 grants quietly with
			// head-up text, and anything else grants with a chat line. Status 0 also freezes the
			// animator.
			if (brokenStatus == 0)
			{
				brokenStatus = 1;
				objAnim.enabled = false;
				InitColor1(isSave: true);
				HoldOnWupiById(-1, -1);
				GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatChild("[720d93]探明[-]" + thingName.ChangeToString_1() + " " + base.hp.ToString().ChangeToString_1() + "[-7632cc]获得[-]" + ChatDialogManage.Instance.expName + "+" + expChange.ToString().ChangeToString_1() + "  [468a24]" + UpLevelManage.Instance.GetItemName(thingId).ChangeToString_1() + "+" + thingNum.ToString().ChangeToString_1() + "[-]", 1.3f);
				return;
			}
			if (brokenStatus == 2)
			{
				brokenStatus = 3;
				HoldOnWupiById(thingId, thingNum);
				UpLevelManage.Instance.ObtainThing(thingId, thingNum);
				HeadUpText.Instance.SetHeadUptextShow(thingId, 0, expChange, thingNum - thingObtainLess);
				return;
			}
			brokenStatus = 3;
			InitColor1(isSave: true);
			HoldOnWupiById(thingId, thingNum);
			UpLevelManage.Instance.ObtainThing(thingId, thingNum);
			GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatChild("[720d93]发现[-]" + thingName.ChangeToString_1() + " " + base.hp.ToString().ChangeToString_1() + "[-7632cc]获得[-]" + ChatDialogManage.Instance.expName + "+" + expChange.ToString().ChangeToString_1() + "  [468a24]" + UpLevelManage.Instance.GetItemName(thingId).ChangeToString_1() + "+" + thingNum.ToString().ChangeToString_1() + "[-]", 1.3f);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		// This handler listens for the Player tag, not the DuihuaTanchuang tag used on entry.
		if (!(collider.gameObject.tag == "Player"))
		{
			return;
		}
		// Ends a running chase. DOKill stops the active tween without completing it, so no later
		// stage's OnComplete runs, and the role is parked at (1700, 1550, 0) and hidden.
		if (brokenShu && !brokenShuEnd)
		{
			brokenShu = false;
			brokenShuEnd = true;
			BroadControl();
			objAnim.SetBool("Broken", value: true);
			juanzhou.SetActive(value: false);
			JuqingManageScript.Instance.wuculeRole.transform.DOKill();
			JuqingManageScript.Instance.wuculeRole.GetComponent<JuqingWQL>().SetWqlAnim(WqlControl.WqlXiaolian);
			JuqingManageScript.Instance.wuculeRole.transform.position = new Vector3(1700f, 1550f, 0f);
			JuqingManageScript.Instance.wuculeRole.SetActive(value: false);
			if (GlobalVariables.Instance.arcTaskDict.ContainsKey(571) && GlobalVariables.Instance.arcTaskDict[571].status == 0)
			{
				// Progress is recorded only while task 571 is still at status 0. The update string
				// joins two entries with '!', so with branchId 3 it reads p,571,0,1!p,571,3.
				ArchiveTask arc = DataLoader.Instance.GetArc(571, 0, GlobalVariables.Instance.arcTaskDict[571].branchId, delegate
				{
					ClientMgr.Instance.ArchiveUpdate();
				});
				ClientMgr.Instance.UpdateUser(1111, "p,571,0,1!p,571," + arc.branchId.ToString());
				EventManage.Instance.ShenfenUpdate(5, 6, 7, 2);
				GlobalVariables.Instance.dialogManage.GetDialog(112, GlobalVariables.dialogBelongType.Archive);
			}
		}
		// Runs on any Player exit before the tree is resolved; after a chase ends above,
		// brokenShuEnd is already true and this block is skipped.
		if (!brokenShuEnd)
		{
			juanzhou.SetActive(value: false);
			brokenShu = false;
			JuqingManageScript.Instance.wuculeRole.transform.DOKill();
			JuqingManageScript.Instance.wuculeRole.GetComponent<JuqingWQL>().SetWqlAnim(WqlControl.WqlXiaolian);
			JuqingManageScript.Instance.wuculeRole.transform.position = new Vector3(1700f, 1550f, 0f);
			JuqingManageScript.Instance.wuculeRole.SetActive(value: false);
			GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatFather("你便是王道长口中的侠士吧!?速速按照门规绑了我去放生池受罚!", 1f);
		}
	}

	/// <summary>
	/// Collecting the scroll resolves the tree. It marks the tree broken, settles the chase flags,
	/// closes home button 19 and hides the role. Archive 571 is then recorded with arguments 2,0
	/// before the found-item chat line.
	/// </summary>
	public void DoCaijiJuanzhou()
	{
		SetJuanZhou(value: true);
		isBroken = 1;
		brokenShuEnd = true;
		BroadControl();
		HoldOnWupiById(-1, -1);
		objAnim.enabled = false;
		juanzhou.SetActive(value: false);
		JuqingManageScript.Instance.EndJuqingBtn(19);
		JuqingManageScript.Instance.wuculeRole.GetComponent<JuqingWQL>().SetWqlAnim(WqlControl.WqlXiaolian);
		JuqingManageScript.Instance.wuculeRole.SetActive(value: false);
		utils.PlayAudioClip(coin, GlobalVariables.Instance.playerGameObject.transform.localPosition);
		ArchiveTask arc = DataLoader.Instance.GetArc(571, 2, 0, delegate
		{
			ClientMgr.Instance.ArchiveUpdate();
		});
		ClientMgr.Instance.UpdateUser(1111, "p,571,2,0");
		EventManage.Instance.ShenfenUpdate(5, 6, 7, 2);
		GlobalVariables.Instance.hasFoundHideThingDict[wupiId] = thingId;
		GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatChild("[720d93]探明[-]" + thingName.ChangeToString_1() + " " + base.hp.ToString().ChangeToString_1() + "[-7632cc]获得[-]" + ChatDialogManage.Instance.expName + "+" + expChange.ToString().ChangeToString_1() + "  [468a24]" + UpLevelManage.Instance.GetItemName(thingId).ChangeToString_1() + "+" + thingNum.ToString().ChangeToString_1() + "[-]", 1f);
	}
}
