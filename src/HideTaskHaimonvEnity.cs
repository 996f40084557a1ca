/*
 * Runs the encounter that follows the gouyu placement. SetHaimonvCome copies the player's
 * YinmoEvent.taskType into taskEnd and starts two timed coroutines that move the camera, lock
 * input onto haimonvDeath and play its Spine animation. Update watches for the player passing
 * haimonvMouse, then locks and later restores input and records task 631 with 0,1. The first
 * trigger entry runs ChangeEd, whose charge animation can record 0,2 instead. Later entries replay
 * a sound and a dialog on a cooldown. edPass makes the first of these outcomes win and suppresses
 * the later turns and locks.
 */
using System.Collections;
using DataModel.SheetData;
using Spine.Unity;
using UnityEngine;

public class HideTaskHaimonvEnity : MonoBehaviour
{
	/// <summary>
	/// Its world x is the pass line for CheckEndPass, and its AudioSource clip plays on repeat
	/// visits.
	/// </summary>
	public Transform haimonvMouse;

	/// <summary>
	/// False until the first trigger entry, which runs ChangeEd once.
	/// </summary>
	private bool edIn;

	/// <summary>
	/// Cooldown in seconds for repeat visits; Update counts it down.
	/// </summary>
	private float time;

	public AudioSource deathAudio;

	/// <summary>
	/// 2 disables the triggers and the pass check, 0 lets a repeat visit end the scene, and 1
	/// completes task 631 on exit.
	/// </summary>
	private int taskEnd;

	/// <summary>
	/// Set once the player passes the mouth or a repeat visit ends the scene.
	/// </summary>
	private bool edPass;

	public void SetHaimonvCome()
	{
		JuqingManageScript.Instance.haimonvDeath.GetComponent<JuqingWQL>().DoSideCollider(0.7f);
		// taskEnd is set before the coroutines start, because the triggers and Update read it.
		taskEnd = GlobalVariables.Instance.playerGameObject.GetComponent<YinmoEvent>().taskType;
		StartCoroutine(SpeakOtherLaolaCome());
	}

	private void Update()
	{
		// taskEnd starts at 0, so this check applies as soon as the component updates, even before
		// SetHaimonvCome.
		if (!edPass && CheckEndPass(GlobalVariables.Instance.playerGameObject.transform.localPosition))
		{
			JuqingManageScript.Instance.haimonvStop = true;
			edPass = true;
			// Disables movement and skill movement, forces input stop and points the skill at
			// haimonvDeath with 122. The kill button is hidden under playerSkillMove's hash so the
			// later Remove matches it.
			PlayerControllerUtils.SetComponentEnabled(typeof(PlayerMove), explored: false);
			PlayerControllerUtils.SetComponentEnabled(typeof(PlayerSkillMove), explored: false);
			GlobalVariables.Instance.AddPlayerStatus(PlayerStatus.ForceInputStop);
			PlayerSkillMove playerSkillMove = GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().playerSkillMove;
			playerSkillMove.SetTarget(JuqingManageScript.Instance.haimonvDeath.transform, 122);
			ResetUIController.AddHideUIUnique(ResetUIController.ResetUI.killSkillButton, playerSkillMove.GetHashCode());
			// After 1 s the target is dropped. After another 1 s input comes back and guofushiR
			// turns toward the player about y, offset by -90°. haimonvDeath is then hidden,
			// guofushiR is summoned with liveTime -1, and archive 631 is recorded with 0,1.
			StartCoroutine(utils.DelayWork(1f, delegate
			{
				playerSkillMove.CancelTarget();
				StartCoroutine(utils.DelayWork(1f, delegate
				{
					PlayerControllerUtils.SetComponentEnabled(typeof(PlayerMove), explored: true);
					PlayerControllerUtils.SetComponentEnabled(typeof(PlayerSkillMove), explored: true);
					GlobalVariables.Instance.RemovePlayerStatus(PlayerStatus.ForceInputStop);
					ResetUIController.RemoveHideUIUnique(ResetUIController.ResetUI.killSkillButton, playerSkillMove.GetHashCode());
					JuqingManageScript.Instance.guofushiR.transform.LookAt(GlobalVariables.Instance.playerGameObject.transform.position);
					JuqingManageScript.Instance.guofushiR.transform.eulerAngles = new Vector3(0f, JuqingManageScript.Instance.guofushiR.transform.eulerAngles.y - 90f, 0f);
					JuqingManageScript.Instance.haimonvDeath.SetActive(value: false);
					JuqingRole guofushi = JuqingManageScript.Instance.guofushiR.GetComponent<JuqingRole>();
					guofushi.isSummon = true;
					guofushi.liveTime = -1f;
					guofushi.SetWqlAnim(WqlControl.WqlJingHuo);
					ArchiveTask arc = DataLoader.Instance.GetArc(631, 0, 1, delegate
					{
						ClientMgr.Instance.ArchiveUpdate();
					});
					ClientMgr.Instance.UpdateUser(1111, "p,631,0,1");
					EventManage.Instance.ShenfenUpdate(5, 6, 7, 2);
				}));
			}));
		}
		if (time > 0f)
		{
			time -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Passes when x is less than 3 past the mouth's world x: with the mouth at 1600, a player at
	/// 1602 passes, one at 1610 does not, and anywhere left of the mouth also passes. Always false
	/// when taskEnd is 2.
	/// </summary>
	private bool CheckEndPass(Vector3 movePos)
	{
		if (taskEnd != 2 && movePos.x - haimonvMouse.transform.position.x < 3f)
		{
			return true;
		}
		return false;
	}

	private void ChangeEd()
	{
		// Runs on the first trigger entry: it shows the charging role, enables its collider, plays
		// the body sound and starts eCharge0 once.
		JuqingManageScript.Instance.haimonvCharge.SetActive(value: true);
		JuqingManageScript.Instance.haimonvColl.enabled = true;
		deathAudio.clip = JuqingManageScript.Instance.likanjinData.bodySound;
		deathAudio.Play();
		JuqingManageScript.Instance.guofushiL.SetActive(value: false);
		CameraCtrl.Instance.SetCameraCanControl();
		Spine_A chargeSpine = JuqingManageScript.Instance.haimonvCharge.GetComponent<JuqingWQL>().sprite as Spine_A;
		chargeSpine.GetAnim("eCharge0", loop: false);
		// End event 22 is handled once, because the handler removes itself. If the player has not
		// passed, input locks on haimonvCharge and comes back after 1 + 1 + 0.5 = 2.5 s. Archive
		// 631 with 0,2 is recorded at once, not after the wait.
		chargeSpine.endEvent = delegate(int type)
		{
			if (type == 22)
			{
				chargeSpine.endEvent = null;
				CameraCtrl.Instance.SetCameraCanControl();
				if (!edPass)
				{
					PlayerControllerUtils.SetComponentEnabled(typeof(PlayerMove), explored: false);
					PlayerControllerUtils.SetComponentEnabled(typeof(PlayerSkillMove), explored: false);
					GlobalVariables.Instance.AddPlayerStatus(PlayerStatus.ForceInputStop);
					PlayerSkillMove playerSkillMove = GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().playerSkillMove;
					playerSkillMove.SetTarget(JuqingManageScript.Instance.haimonvCharge.transform, 122);
					ResetUIController.AddHideUIUnique(ResetUIController.ResetUI.killSkillButton, playerSkillMove.GetHashCode());
					StartCoroutine(utils.DelayWork(1f, delegate
					{
						playerSkillMove.CancelTarget();
						StartCoroutine(utils.DelayWork(1f, delegate
						{
							StartCoroutine(utils.DelayWork(0.5f, delegate
							{
								PlayerControllerUtils.SetComponentEnabled(typeof(PlayerMove), explored: true);
								PlayerControllerUtils.SetComponentEnabled(typeof(PlayerSkillMove), explored: true);
								GlobalVariables.Instance.RemovePlayerStatus(PlayerStatus.ForceInputStop);
								ResetUIController.RemoveHideUIUnique(ResetUIController.ResetUI.killSkillButton, playerSkillMove.GetHashCode());
								JuqingManageScript.Instance.guofushiR.transform.LookAt(GlobalVariables.Instance.playerGameObject.transform.position);
								JuqingManageScript.Instance.guofushiR.transform.eulerAngles = new Vector3(0f, JuqingManageScript.Instance.guofushiR.transform.eulerAngles.y - 90f, 0f);
							}));
						}));
					}));
					ArchiveTask arc = DataLoader.Instance.GetArc(631, 0, 2, delegate
					{
						ClientMgr.Instance.ArchiveUpdate();
					});
					ClientMgr.Instance.UpdateUser(1111, "p,631,0,2");
					EventManage.Instance.ShenfenUpdate(5, 6, 7, 2);
				}
			}
		};
	}

	/// <summary>
	/// 1.2 s after SetHaimonvCome, the camera moves to haimonvDeath, input locks on it, and
	/// haimonvDeath replaces hanjiarongDeath; OtherLaolaCome follows 1 s later.
	/// </summary>
	private IEnumerator SpeakOtherLaolaCome()
	{
		yield return new WaitForSeconds(1.2f);
		CameraCtrl.Instance.SetCameraTarget(JuqingManageScript.Instance.haimonvDeath, 0.2f);
		PlayerControllerUtils.SetComponentEnabled(typeof(PlayerMove), explored: false);
		PlayerControllerUtils.SetComponentEnabled(typeof(PlayerSkillMove), explored: false);
		GlobalVariables.Instance.AddPlayerStatus(PlayerStatus.ForceInputStop);
		PlayerSkillMove playerSkillMove = GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().playerSkillMove;
		playerSkillMove.SetTarget(JuqingManageScript.Instance.haimonvDeath.transform, 122);
		ResetUIController.AddHideUIUnique(ResetUIController.ResetUI.killSkillButton, playerSkillMove.GetHashCode());
		JuqingManageScript.Instance.haimonvDeath.SetActive(value: true);
		JuqingManageScript.Instance.hanjiarongDeath.SetActive(value: false);
		StartCoroutine(OtherLaolaCome());
	}

	/// <summary>
	/// Summons haimonvDeath with liveTime 0.3 and plays e_1_ once; on end event 22 it turns
	/// guofushiR toward the player unless the pass has already happened.
	/// </summary>
	private IEnumerator OtherLaolaCome()
	{
		yield return new WaitForSeconds(1f);
		deathAudio.clip = JuqingManageScript.Instance.likanjinData.bodySound;
		deathAudio.Play();
		JuqingRole jrole = JuqingManageScript.Instance.haimonvDeath.GetComponent<JuqingRole>();
		jrole.isSummon = true;
		jrole.liveTime = 0.3f;
		Spine_A spineHaimonv = jrole.sprite as Spine_A;
		spineHaimonv.GetAnim("e_1_", loop: false);
		spineHaimonv.endEvent = delegate(int type)
		{
			if (type == 22)
			{
				spineHaimonv.endEvent = null;
				if (!edPass)
				{
					JuqingManageScript.Instance.guofushiR.transform.LookAt(GlobalVariables.Instance.playerGameObject.transform.position);
					JuqingManageScript.Instance.guofushiR.transform.eulerAngles = new Vector3(0f, JuqingManageScript.Instance.guofushiR.transform.eulerAngles.y - 90f, 0f);
				}
			}
		};
	}

	private void OnTriggerEnter(Collider collider)
	{
		// There is no tag filter, so any collider counts.
		if (taskEnd == 2)
		{
			return;
		}
		if (!edIn)
		{
			edIn = true;
			ChangeEd();
		}
		else
		{
			// Repeat visits are limited to one per 2 s; dialog 219 follows 0.8 s after the sound.
			if (!(time <= 0f))
			{
				return;
			}
			time = 2f;
			GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().SetChangeDirection(Direction.Right);
			utils.PlayAudioClip(haimonvMouse.GetComponent<AudioSource>().clip, haimonvMouse.transform.localPosition);
			StartCoroutine(utils.DelayWork(0.8f, delegate
			{
				GlobalVariables.Instance.dialogManage.GetDialog(219, GlobalVariables.dialogBelongType.JuQing);
			}));
			// With taskEnd 0, a repeat visit ends the scene and closes home button 20.
			if (taskEnd == 0)
			{
				edPass = true;
				JuqingManageScript.Instance.EndJuqingBtn(20);
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (taskEnd == 2)
		{
			return;
		}
		// Any exit frees the player's direction. When the truck animator is not running, taskEnd 1
		// records archive 631 with 2,0; otherwise both car buttons are shown.
		GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().SetChangeDirection(Direction.Free);
		if (!JuqingManageScript.Instance.truckAnim.GetBool("isRunning"))
		{
			if (taskEnd == 1)
			{
				ArchiveTask arc = DataLoader.Instance.GetArc(631, 2, 0, delegate
				{
					ClientMgr.Instance.ArchiveUpdate();
				});
				ClientMgr.Instance.UpdateUser(1111, "p,631,2,0");
				EventManage.Instance.ShenfenUpdate(5, 6, 7, 2);
			}
		}
		else
		{
			JuqingManageScript.Instance.carshowLeftBut.SetActive(value: true);
			JuqingManageScript.Instance.carshowRightBut.SetActive(value: true);
		}
	}
}
