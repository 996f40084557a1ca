/*
 * A breakable stone tied to archive tasks 551 and 561 whose brokenStatus, 1 by default, steers the
 * reward. BeShow restores either the intact look or the broken pieces at a fixed spot.
 * CheckStoneStatus breaks a status-2 stone when task 551 is at status 0. On the first
 * DuihuaTanchuang visit OnTriggerEnter picks one of three paths: status 0 reveals without the item
 * and moves to 1, status 2 grants the item quietly, and any other status grants it with a chat
 * line; the last two end at 3.
 */
using UnityEngine;

public class HideTaskDibaotianxingStone : BaseStayHurtWupi
{
	public GameObject stone1;

	public GameObject stone2;

	public GameObject stone3;

	private int brokenStatus = 1;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (isBroken == 0)
		{
			// Restoring an intact stone turns status 3 back into 2, so CheckStoneStatus can act on
			// it again.
			if (brokenStatus == 3)
			{
				brokenStatus = 2;
			}
			stone1.SetActive(value: false);
			stone2.SetActive(value: false);
			stone3.SetActive(value: false);
			coll.enabled = true;
			objAnim.SetBool("Broken", value: false);
		}
		else
		{
			// A broken stone is parked at a fixed world position with its first child hidden, the
			// collider off and the three pieces shown.
			base.transform.position = new Vector3(1536.46f, 1108.9f, 110.65f);
			brokenStatus = 3;
			stone1.SetActive(value: true);
			stone2.SetActive(value: true);
			stone3.SetActive(value: true);
			base.transform.GetChild(0).gameObject.SetActive(value: false);
			coll.enabled = false;
		}
	}

	private void CheckStoneStatus()
	{
		// Only status 2 is handled; every other value leaves the stone unchanged.
		if (brokenStatus == 2)
		{
			if (GlobalVariables.Instance.arcTaskDict.ContainsKey(551) && GlobalVariables.Instance.arcTaskDict[551].status == 0)
			{
				tag = "";
				color = new Color(1f, 0.608f, 0.608f, 1f);
				brokenStatus = 3;
				isBroken = 1;
				SaveDestoryWupi();
				coll.enabled = false;
				objAnim.enabled = true;
				objAnim.SetBool("Broken", value: true);
				StartCoroutine(DestoryThis());
				InitColor1(isSave: false);
				break_wupi.Play();
				// The ContainsKey check keeps Dictionary.Add from throwing when the stone breaks a
				// second time.
				if (!GlobalVariables.Instance.homeBtnDict.ContainsKey(18))
				{
					GlobalVariables.Instance.homeBtnDict.Add(18, new HomeJuqingBtn());
				}
			}
			else
			{
				tag = "dungeon_item";
				coll.enabled = true;
				objAnim.SetBool("Broken", value: false);
			}
		}
	}

	public override void SetDestory(bool isBig, bool collTrigger)
	{
		// After the base destroy, marks the stone done and shows the three broken pieces.
		base.SetDestory(isBig, collTrigger);
		brokenStatus = 3;
		stone1.SetActive(value: true);
		stone2.SetActive(value: true);
		stone3.SetActive(value: true);
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (!(collider.gameObject.tag == "DuihuaTanchuang"))
		{
			return;
		}
		// Runs on every visit, before the isFound gate.
		if (GlobalVariables.Instance.arcTaskDict.ContainsKey(561) && GlobalVariables.Instance.arcTaskDict[561].status == 0)
		{
			JuqingManageScript.Instance.wuculeRole.SetActive(value: true);
			JuqingManageScript.Instance.wuculeRole.transform.localPosition = new Vector3(1559.6298f, 1105f, GlobalVariables.Instance.playerGameObject.transform.localPosition.z);
		}
		// Everything below runs once per instance, because isFound is never cleared here.
		if (isFound)
		{
			return;
		}
		isFound = true;
		UpLevelManage.Instance.SetItemShow(thingId, thingName);
		GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().isAutoFinding = false;
		if (!ymCtrl)
		{
			ymCtrl = GlobalVariables.Instance.playerGameObject.GetComponent<YinmoEvent>();
		}
		ymCtrl.showTanhaoTime = 4f;
		utils.PlayAudioClip(coin, GlobalVariables.Instance.playerGameObject.transform.localPosition);
		GlobalVariables.Instance.hasFoundHideThingDict[wupiId] = thingId;
		// Status 0 only reveals: HoldOnWupiById gets -1,-1, so no item is held.
		if (brokenStatus == 0)
		{
			brokenStatus = 1;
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
			// The head-up text shows thingNum minus thingObtainLess; with 5 and 2 it shows 3,
			// while ObtainThing above still receives 5.
			HeadUpText.Instance.SetHeadUptextShow(thingId, 0, expChange, thingNum - thingObtainLess);
			return;
		}
		// Any other status, including the default 1, grants the item with a chat line.
		brokenStatus = 3;
		InitColor1(isSave: true);
		HoldOnWupiById(thingId, thingNum);
		UpLevelManage.Instance.ObtainThing(thingId, thingNum);
		GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatChild("[720d93]发现[-]" + thingName.ChangeToString_1() + " " + base.hp.ToString().ChangeToString_1() + "[-7632cc]获得[-]" + ChatDialogManage.Instance.expName + "+" + expChange.ToString().ChangeToString_1() + "  [468a24]" + UpLevelManage.Instance.GetItemName(thingId).ChangeToString_1() + "+" + thingNum.ToString().ChangeToString_1() + "[-]", 1.3f);
	}
}
