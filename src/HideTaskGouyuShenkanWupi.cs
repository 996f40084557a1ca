/*
 * Stages a shrine scene with five JuqingManageScript roles. Entering the DuihuaTanchuang trigger
 * moves the roles to fixed spots and adds home button 20. Leaving parks them near z 1000 and, when
 * archive task 631 exists, completes it. PutGouyuOnShenkan places the gouyu and restages the
 * roles; after 2 s it records the find and hands off to haimonvEnity.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HideTaskGouyuShenkanWupi : BaseWupi
{
	public GameObject gouyuObj;

	public HideTaskHaimonvEnity haimonvEnity;

	public HideTaskShanjiaoChaEnity shanjiaochaEnity;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
	}

	public void PutGouyuOnShenkan()
	{
		// The gouyu takes a fixed x and y and the player's z minus 1.
		gouyuObj.transform.localPosition = new Vector3(1582f, 1111.75f, GlobalVariables.Instance.playerGameObject.transform.localPosition.z - 1f);
		JuqingManageScript.Instance.guofushiQ.transform.localPosition = new Vector3(1593f, 1114f, -88f);
		JuqingManageScript.Instance.guofushiR.transform.localPosition = new Vector3(1581f, 1112.5f, -93f);
		// These three roles take guofushiR's z minus 1, which is -94 here; the trigger handler
		// gives two of them guofushiQ's z minus 1, which is -89, instead.
		JuqingManageScript.Instance.wuculeRole.transform.localPosition = new Vector3(1613f, 1112.5f, JuqingManageScript.Instance.guofushiR.transform.localPosition.z - 1f);
		JuqingManageScript.Instance.jiaojunyongRole.transform.localPosition = new Vector3(1573.2f, 1106f, JuqingManageScript.Instance.guofushiR.transform.localPosition.z - 1f);
		JuqingManageScript.Instance.dahuangparongRole.transform.localPosition = new Vector3(1544.3f, 1107.3f, JuqingManageScript.Instance.guofushiR.transform.localPosition.z - 1f);
		// A negative x scale of 0.7 × js mirrors both guofushi roles.
		JuqingManageScript.Instance.guofushiQ.transform.localScale = new Vector3((0f - MapCtrl.Instance.js) * 0.7f, MapCtrl.Instance.js * 0.7f, 1f);
		JuqingManageScript.Instance.guofushiR.transform.localScale = new Vector3((0f - MapCtrl.Instance.js) * 0.7f, MapCtrl.Instance.js * 0.7f, 1f);
		StartCoroutine(HaimonvCome());
	}

	/// <summary>
	/// After 2 s, marks the wupi found, shows and records the item, and starts haimonvEnity's
	/// sequence before the chat line.
	/// </summary>
	private IEnumerator HaimonvCome()
	{
		yield return new WaitForSeconds(2f);
		isFound = true;
		UpLevelManage.Instance.SetItemShow(thingId, thingName);
		utils.PlayAudioClip(coin, GlobalVariables.Instance.playerGameObject.transform.localPosition);
		haimonvEnity.SetHaimonvCome();
		GlobalVariables.Instance.hasFoundHideThingDict[wupiId] = thingId;
		GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatChild("[720d93]探明[-]" + thingName.ChangeToString_1() + " " + base.hp.ToString().ChangeToString_1() + "[-7632cc]获得[-]" + ChatDialogManage.Instance.expName + "+" + expChange.ToString().ChangeToString_1() + "  [468a24]" + UpLevelManage.Instance.GetItemName(thingId).ChangeToString_1() + "+" + thingNum.ToString().ChangeToString_1() + "[-]", 1.5f);
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (!(collider.tag == "DuihuaTanchuang"))
		{
			return;
		}
		JuqingManageScript.Instance.guofushiQ.transform.localPosition = new Vector3(1593f, 1114f, -88f);
		JuqingManageScript.Instance.guofushiR.transform.localPosition = new Vector3(1581f, 1112.5f, -93f);
		JuqingManageScript.Instance.wuculeRole.transform.localPosition = new Vector3(1613f, 1112.5f, JuqingManageScript.Instance.guofushiR.transform.localPosition.z - 1f);
		JuqingManageScript.Instance.jiaojunyongRole.transform.localPosition = new Vector3(1573.2f, 1106f, JuqingManageScript.Instance.guofushiQ.transform.localPosition.z - 1f);
		JuqingManageScript.Instance.dahuangparongRole.transform.localPosition = new Vector3(1544.3f, 1107.3f, JuqingManageScript.Instance.guofushiQ.transform.localPosition.z - 1f);
		JuqingManageScript.Instance.guofushiQ.transform.localScale = new Vector3((0f - MapCtrl.Instance.js) * 0.7f, MapCtrl.Instance.js * 0.7f, 1f);
		JuqingManageScript.Instance.guofushiR.transform.localScale = new Vector3((0f - MapCtrl.Instance.js) * 0.7f, MapCtrl.Instance.js * 0.7f, 1f);
		GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatChild("[720d93]我是坏人。[-]", 1.5f);
		// ContainsKey keeps a repeat visit from adding button 20 twice.
		if (!GlobalVariables.Instance.homeBtnDict.ContainsKey(20))
		{
			GlobalVariables.Instance.homeBtnDict.Add(20, new HomeJuqingBtn());
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (!(collider.tag == "DuihuaTanchuang"))
		{
			return;
		}
		// Parks the roles at z 1000, 1003 and 1006 and keeps their x and y for the next restage.
		JuqingManageScript.Instance.guofushiQ.transform.localPosition = new Vector3(1593f, 1114f, 1000f);
		JuqingManageScript.Instance.guofushiR.transform.localPosition = new Vector3(1581f, 1112.5f, 1000f);
		JuqingManageScript.Instance.wuculeRole.transform.localPosition = new Vector3(1613f, 1112.5f, 1000f);
		JuqingManageScript.Instance.jiaojunyongRole.transform.localPosition = new Vector3(1573.2f, 1106f, 1003f);
		JuqingManageScript.Instance.dahuangparongRole.transform.localPosition = new Vector3(1544.3f, 1107.3f, 1006f);
		// With 631 present, status 1 completes that entry and any other status completes entry
		// 632. Entry 632 is read without a ContainsKey check, so it must exist. Archive 631 is
		// then recorded with 2,0 in both branches.
		if (GlobalVariables.Instance.arcTaskDict.ContainsKey(631))
		{
			if (GlobalVariables.Instance.arcTaskDict[631].status == 1)
			{
				TaskManage.Instance.CompleteTask(GlobalVariables.Instance.arcTaskDict[631].id, GlobalVariables.Instance.arcTaskDict[631].status);
			}
			else
			{
				TaskManage.Instance.CompleteTask(GlobalVariables.Instance.arcTaskDict[632].id, GlobalVariables.Instance.arcTaskDict[632].status);
			}
			ArchiveTask arc = DataLoader.Instance.GetArc(631, 2, 0, delegate
			{
				ClientMgr.Instance.ArchiveUpdate();
			});
			ClientMgr.Instance.UpdateUser(1111, "p,631,2,0");
		}
	}
}
