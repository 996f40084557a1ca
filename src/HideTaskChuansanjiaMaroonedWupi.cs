/*
 * Holds the stone and companion for the marooned path of archive task 541. BeShow hides the stone
 * and hands this instance to the companion's HideTaskChuansanjiaEnity when task 541 has status 1.
 * EndHelpChuansanjia brings the stone back after 1 s and records the find after 2 s.
 */
using UnityEngine;

public class HideTaskChuansanjiaMaroonedWupi : BaseWupi
{
	public GameObject maroonedStone;

	public GameObject chuanSanjia;

	public void EndHelpChuansanjia()
	{
		StartCoroutine(utils.DelayWork(1f, delegate
		{
			// Drops the stone 35 units in y and sets its z to the companion's z plus 32.
			maroonedStone.transform.localPosition = new Vector3(maroonedStone.transform.localPosition.x, maroonedStone.transform.localPosition.y - 35f, chuanSanjia.transform.localPosition.z + 32f);
			maroonedStone.SetActive(value: true);
		}));
		StartCoroutine(utils.DelayWork(2f, delegate
		{
			// Folds z back with the float remainder, which keeps the sign: 132 becomes 32, and
			// -150 becomes -50.
			maroonedStone.transform.localPosition = new Vector3(maroonedStone.transform.localPosition.x, maroonedStone.transform.localPosition.y, maroonedStone.transform.localPosition.z % 100f);
			GlobalVariables.Instance.hasFoundHideThingDict[wupiId] = thingId;
			GlobalVariables.Instance.dialogManage.SetDialogShowIntervalByChatChild("[720d93]探明[-]" + thingName.ChangeToString_1() + " " + base.hp.ToString().ChangeToString_1() + "[-7632cc]获得[-]" + ChatDialogManage.Instance.expName + "+" + expChange.ToString().ChangeToString_1() + "  [468a24]" + UpLevelManage.Instance.GetItemName(thingId).ChangeToString_1() + "+" + thingNum.ToString().ChangeToString_1() + "[-]", 1f);
		}));
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (GlobalVariables.Instance.arcTaskDict.ContainsKey(541) && GlobalVariables.Instance.arcTaskDict[541].status == 1)
		{
			maroonedStone.SetActive(value: false);
			// Rebinds the companion so its path-1 coroutine reads this stone and this thingName.
			chuanSanjia.GetComponent<HideTaskChuansanjiaEnity>().maroonedWupi = this;
		}
	}
}
