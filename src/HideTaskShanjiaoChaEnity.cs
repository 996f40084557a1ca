/*
 * An NPC whose stage, taskEnd, comes from SetShanjiaoChaCome and picks what a DuihuaTanchuang
 * visit shows: buttons for 0, dialog 174 for 1, and dialog 175 for anything else. GetShanjiaoChaUp
 * plays the pick-up action and swaps the idle figure for the angry one.
 */
using UnityEngine;

public class HideTaskShanjiaoChaEnity : MonoBehaviour
{
	public GameObject fengyinObj;

	public GameObject buttons;

	private int taskEnd;

	public void SetShanjiaoChaCome(int end)
	{
		taskEnd = end;
		// Stage 2 hides the buttons at once.
		if (taskEnd == 2)
		{
			buttons.SetActive(value: false);
		}
	}

	public void GetShanjiaoChaUp()
	{
		// Hiding the buttons first leaves nothing to start the action again. The first PlayAudio
		// callback hides the seal, swaps shanjiaoIdle for shanjiaoAngry and plays a sound loaded
		// from Resources on each call; the second callback hides toucheGet.
		buttons.SetActive(value: false);
		JuqingManageScript.Instance.toucheIdle.GetComponent<JuqingWQL>().DoSideCollider(0.5f);
		JuqingManageScript.Instance.toucheGet.SetActive(value: true);
		JuqingManageScript.Instance.toucheGet.GetComponent<JuqingWQL>().PlayAudio(0, 0f, delegate
		{
			fengyinObj.SetActive(value: false);
			JuqingManageScript.Instance.shanjiaoIdle.SetActive(value: false);
			JuqingManageScript.Instance.shanjiaoAngry.SetActive(value: true);
			utils.PlayAudioClip(Resources.Load<AudioClip>("Music/65535/ui_task_resolve"), GlobalVariables.Instance.playerGameObject.transform.localPosition);
		}, delegate
		{
			JuqingManageScript.Instance.toucheGet.SetActive(false);
		});
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.tag == "DuihuaTanchuang")
		{
			if (taskEnd == 0)
			{
				buttons.SetActive(value: true);
			}
			else if (taskEnd == 1)
			{
				GlobalVariables.Instance.dialogManage.GetDialog(174, GlobalVariables.dialogBelongType.JuQing);
			}
			else
			{
				GlobalVariables.Instance.dialogManage.GetDialog(175, GlobalVariables.dialogBelongType.JuQing);
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.gameObject.tag == "DuihuaTanchuang")
		{
			buttons.SetActive(value: false);
			// Leaving with taskEnd 1 closes dialog 174 and finishes quest 601. With 0 or 2, it closes
			// dialog 174 or 175.
			if (taskEnd == 1)
			{
				GlobalVariables.Instance.dialogManage.ForceEndDialogShow(174);
				ArchiveTask arc = DataLoader.Instance.GetArc(601, 2, 0, delegate
				{
					ClientMgr.Instance.ArchiveUpdate();
				});
				ClientMgr.Instance.UpdateUser(1111, "p,601,2,0");
				EventManage.Instance.ShenfenUpdate(5, 6, 7, 2);
			}
			else if (taskEnd == 0)
			{
				GlobalVariables.Instance.dialogManage.ForceEndDialogShow(174);
			}
			else if (taskEnd == 2)
			{
				GlobalVariables.Instance.dialogManage.ForceEndDialogShow(175);
			}
		}
	}
}
