/*
 * A small gouyu pick-up that needs equip 755. A DuihuaTanchuang visit opens dialog 51 and the
 * buttons. GetSmallGouyuUp plays a one-shot run animation and records archive 611 with 2,0, and
 * leaving hides the buttons.
 */
using Spine;
using UnityEngine;

public class HideTaskXiaogouyuEnity : MonoBehaviour
{
	public GameObject buttons;

	public void GetSmallGouyuUp()
	{
		if (GlobalVariables.Instance.equipDict.ContainsKey(755))
		{
			buttons.SetActive(value: false);
			JuqingManageScript.Instance.toucheRun.SetActive(value: true);
			Spine_A runSpine = JuqingManageScript.Instance.toucheRun.GetComponent<JuqingWQL>().sprite as Spine_A;
			runSpine.GetAnim("youshou00", loop: false);
			// The handler ignores the event type, so the first end event of any kind hides
			// toucheRun.
			runSpine.endEvent = delegate
			{
				JuqingManageScript.Instance.toucheRun.SetActive(false);
			};
			ArchiveTask arc = DataLoader.Instance.GetArc(611, 2, 0, delegate
			{
				ClientMgr.Instance.ArchiveUpdate();
			});
			ClientMgr.Instance.UpdateUser(1111, "p,611,2,0");
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "DuihuaTanchuang" && GlobalVariables.Instance.equipDict.ContainsKey(755))
		{
			GlobalVariables.Instance.dialogManage.GetDialog(51, GlobalVariables.dialogBelongType.TaskGoout);
			buttons.SetActive(value: true);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.tag == "DuihuaTanchuang")
		{
			buttons.SetActive(value: false);
		}
	}
}
