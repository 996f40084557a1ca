/*
 * Drives a companion that walks across the map to a raycast target and then waits beside a stone.
 * ChuanSanjiaHelpFindStone or HelpChuansanjia starts a coroutine. It sets runType to 0 or 1, casts
 * a ray to find the target and stores the start in moveX/moveY and the target in
 * preMoveX/preMoveY. It also derives a heading in whole degrees and sets isRunning. FixedUpdate
 * then steps the first child toward the target until FirstStop fires; after 2 s DailuToStone snaps
 * this object onto the chosen companion and shows saveBtn again. runType also decides which button
 * or dialog the trigger handlers show.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class HideTaskChuansanjiaEnity : MonoBehaviour
{
	public Animator anim;

	public GameObject saveBtn;

	/// <summary>
	/// Set by the two start coroutines and cleared by FirstStop or SecondStop; FixedUpdate does
	/// nothing while it is false.
	/// </summary>
	private bool isRunning;

	/// <summary>
	/// Supplies the marooned stone and companion for runType 1;
	/// HideTaskChuansanjiaMaroonedWupi.BeShow can reassign it.
	/// </summary>
	public HideTaskChuansanjiaMaroonedWupi maroonedWupi;

	public HideTaskChuansanjiaFindThingWupi findThingWupi;

	/// <summary>
	/// Current position of the moving child, kept as floats so the rounded per-tick steps
	/// accumulate here and are then written to the transform.
	/// </summary>
	private float moveX;

	private float moveY;

	/// <summary>
	/// Target point taken from the raycast hit; FixedUpdate measures the remaining distance against
	/// it.
	/// </summary>
	private float preMoveX;

	private float preMoveY;

	private float speed;

	/// <summary>
	/// Counts fixed-step seconds while running; DailuToStone and SecondStop reset it to 0.
	/// </summary>
	private float runTime;

	/// <summary>
	/// 0 on the find-stone path and 1 on the marooned path; DailuToStone treats 2 like 1, and any
	/// other value keeps this object where its first child stands.
	/// </summary>
	private int runType;

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.tag == "DuihuaTanchuang")
		{
			// Path 0 offers saveBtn directly; path 1 opens dialog 71 and any other value opens
			// dialog 85.
			if (runType == 0)
			{
				saveBtn.SetActive(value: true);
			}
			else
			{
				GlobalVariables.Instance.dialogManage.GetDialog((runType != 1) ? 85 : 71, GlobalVariables.dialogBelongType.TaskGoout);
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.gameObject.tag == "DuihuaTanchuang")
		{
			// The button is hidden on every exit whatever runType is, so it can only be used while
			// the trigger overlaps.
			saveBtn.SetActive(value: false);
			if (runType == 0)
			{
				GlobalVariables.Instance.dialogManage.ForceEndDialogShow(86);
			}
			else
			{
				GlobalVariables.Instance.dialogManage.ForceEndDialogShow((runType != 1) ? 85 : 71);
			}
		}
	}

	/// <summary>
	/// Starts path 1: closes dialog 86, records archive 541 with arguments 0,2 locally and in the
	/// matching user update, then begins the walk. ArchiveUpdate runs inside the GetArc callback
	/// rather than here.
	/// </summary>
	public void HelpChuansanjia()
	{
		GlobalVariables.Instance.dialogManage.ForceEndDialogShow(86);
		saveBtn.SetActive(value: false);
		ArchiveTask arc = DataLoader.Instance.GetArc(541, 0, 2, delegate
		{
			ClientMgr.Instance.ArchiveUpdate();
		});
		ClientMgr.Instance.UpdateUser(1111, "p,541,0,2");
		StartCoroutine(EndHelpChuansanjia());
	}

	public void ChuanSanjiaHelpFindStone()
	{
		GlobalVariables.Instance.dialogManage.ForceEndDialogShow(87);
		saveBtn.SetActive(value: false);
		StartCoroutine(ChuansanjiaHelpFinding());
	}

	/// <summary>
	/// Shows the companion and the hidden thing after 0.5 s, then aims the walk. If the downward
	/// ray hits nothing on layer Duihua, the coroutine ends early and isRunning stays false, so the
	/// companion does not move.
	/// </summary>
	private IEnumerator ChuansanjiaHelpFinding()
	{
		yield return new WaitForSeconds(0.5f);
		findThingWupi.chuanSanjia.SetActive(value: true);
		findThingWupi.hideThing.SetActive(value: true);
		runType = 0;
		// The origin is the companion's position pushed 100 units along z; Vector3.down casts
		// along negative y for up to 1000 units.
		Ray ray = new Ray(new Vector3(findThingWupi.chuanSanjia.transform.position.x, findThingWupi.chuanSanjia.transform.position.y, findThingWupi.chuanSanjia.transform.position.z + 100f), Vector3.down);
		if (!Physics.Raycast(ray, out var hitInfo, 1000f, 1 << LayerMask.NameToLayer("Duihua")))
		{
			yield break;
		}
		preMoveX = hitInfo.point.x;
		preMoveY = hitInfo.point.y;
		// Heading from the companion's first child to the hit, truncated to whole degrees: a hit
		// 30 right and 30 up gives Atan2 = 0.785 rad, so easyAngle = 45.
		float radians = Mathf.Atan2(hitInfo.point.y - findThingWupi.chuanSanjia.transform.GetChild(0).position.y, hitInfo.point.x - findThingWupi.chuanSanjia.transform.GetChild(0).position.x);
		easyAngle = (int)(radians * 180f / Mathf.PI);
		moveX = findThingWupi.chuanSanjia.transform.GetChild(0).position.x;
		moveY = findThingWupi.chuanSanjia.transform.GetChild(0).position.y;
		speed = 80f;
		// isRunning is set one frame later, and only after moveX/moveY, preMoveX/preMoveY,
		// easyAngle and speed are all in place.
		yield return null;
		isRunning = true;
		saveBtn.SetActive(value: false);
		findThingWupi.chuanSanjia.name = "ChuanSanjiajiaStart";
		thingName = "所埋之物";
		anim.SetBool("isForward", value: false);
		// isBack is true only when the companion's y rotation lies strictly between 0.1 and 100
		// degrees; otherwise both direction flags end up false.
		if (!(findThingWupi.chuanSanjia.transform.eulerAngles.y > 0.1f) || !(findThingWupi.chuanSanjia.transform.eulerAngles.y < 100f))
		{
			anim.SetBool("isBack", value: false);
		}
		else
		{
			anim.SetBool("isBack", value: true);
		}
		anim.SetFloat("ForwardSpeed", 1f);
		anim.SetFloat("BackSpeed", 1f);
	}

	/// <summary>
	/// Same aiming as ChuansanjiaHelpFinding for path 1, after 0.4 s, except that the ray starts
	/// from the marooned stone's local position and thingName comes from the marooned wupi.
	/// </summary>
	private IEnumerator EndHelpChuansanjia()
	{
		yield return new WaitForSeconds(0.4f);
		maroonedWupi.chuanSanjia.SetActive(true);
		runType = 1;
		// The stone is hidden before its position is read; an inactive object keeps its transform.
		maroonedWupi.maroonedStone.SetActive(value: false);
		Vector3 movePos = new Vector3(maroonedWupi.maroonedStone.transform.localPosition.x, maroonedWupi.maroonedStone.transform.localPosition.y, maroonedWupi.maroonedStone.transform.localPosition.z + 100f);
		Ray ray = new Ray(movePos, Vector3.down);
		if (!Physics.Raycast(ray, out var hitInfo, 1000f, 1 << LayerMask.NameToLayer("Duihua")))
		{
			yield break;
		}
		preMoveX = hitInfo.point.x;
		preMoveY = hitInfo.point.y;
		float radians = Mathf.Atan2(hitInfo.point.y - maroonedWupi.chuanSanjia.transform.GetChild(0).position.y, hitInfo.point.x - maroonedWupi.chuanSanjia.transform.GetChild(0).position.x);
		easyAngle = (int)(radians * 180f / Mathf.PI);
		moveX = maroonedWupi.chuanSanjia.transform.GetChild(0).position.x;
		moveY = maroonedWupi.chuanSanjia.transform.GetChild(0).position.y;
		speed = 80f;
		yield return null;
		isRunning = true;
		saveBtn.SetActive(value: false);
		maroonedWupi.chuanSanjia.name = "ChuanSanjiajiaStart";
		thingName = maroonedWupi.thingName;
		anim.SetBool("isForward", value: false);
		if (!(maroonedWupi.chuanSanjia.transform.eulerAngles.y > 0.1f) || !(maroonedWupi.chuanSanjia.transform.eulerAngles.y < 100f))
		{
			anim.SetBool("isBack", value: false);
		}
		else
		{
			anim.SetBool("isBack", value: true);
		}
		anim.SetFloat("ForwardSpeed", 1f);
		anim.SetFloat("BackSpeed", 1f);
	}

	/// <summary>
	/// Moves a fixed step each physics tick and stops within 5 units of the hit (preMoveX, preMoveY).
	/// </summary>
	private void FixedUpdate()
	{
		if (isRunning)
		{
			runTime += Time.fixedDeltaTime;
			Transform body = base.transform.GetChild(0);
			// Once within range FirstStop clears isRunning, so the stop runs once per walk.
			if (FastUtils.GetDistance(body.position.x, body.position.y, preMoveX, preMoveY) <= 5f)
			{
				FirstStop();
			}
			else
			{
				ToMove();
			}
		}
	}

	/// <summary>
	/// Adds one step of speed × fixedDeltaTime along easyAngle and rounds each axis to a whole unit
	/// with Math.Round (ties go to even). With speed 80 and a 0.02 s step the length is 1.6: at 0°
	/// x gains 2 per tick, while at 80° the x share is 0.28, which rounds to 0, so only y moves. z
	/// is left as it is.
	/// </summary>
	private void ToMove()
	{
		moveX += (float)Math.Round(Math.Cos(easyAngle * Math.PI / 180.0) * (double)(speed * Time.fixedDeltaTime));
		moveY += (float)Math.Round(Math.Sin(easyAngle * Math.PI / 180.0) * (double)(speed * Time.fixedDeltaTime));
		base.transform.GetChild(0).position = new Vector3(moveX, moveY, base.transform.GetChild(0).position.z);
	}

	/// <summary>
	/// Halts the walk and clears both direction flags, then waits in DailuToStone.
	/// </summary>
	private void FirstStop()
	{
		isRunning = false;
		anim.SetBool("isForward", value: false);
		anim.SetBool("isBack", value: false);
		StartCoroutine(DailuToStone());
	}

	/// <summary>
	/// Resets the walk and records archive 541 with arguments 0,0, both locally and in the user
	/// update.
	/// </summary>
	private void SecondStop()
	{
		runTime = 0f;
		isRunning = false;
		anim.SetBool("isForward", value: false);
		anim.SetBool("isBack", value: false);
		ArchiveTask arc = DataLoader.Instance.GetArc(541, 0, 0, delegate
		{
			ClientMgr.Instance.ArchiveUpdate();
		});
		ClientMgr.Instance.UpdateUser(1111, "p,541,0,0");
	}

	/// <summary>
	/// After 2 s, moves this object onto the local x and y of the companion chosen by runType and
	/// keeps its own z. It then clears the rotation of its first child and the companion's local
	/// angles, and offers saveBtn again.
	/// </summary>
	private IEnumerator DailuToStone()
	{
		yield return new WaitForSeconds(2f);
		runTime = 0f;
		float x = base.transform.GetChild(0).localPosition.x;
		float y = base.transform.GetChild(0).localPosition.y;
		if (runType == 0)
		{
			x = findThingWupi.chuanSanjia.transform.localPosition.x;
			y = findThingWupi.chuanSanjia.transform.localPosition.y;
		}
		else if (runType == 1)
		{
			x = maroonedWupi.chuanSanjia.transform.localPosition.x;
			y = maroonedWupi.chuanSanjia.transform.localPosition.y;
		}
		else if (runType == 2)
		{
			x = maroonedWupi.chuanSanjia.transform.localPosition.x;
			y = maroonedWupi.chuanSanjia.transform.localPosition.y;
		}
		Vector3 localPosition = base.transform.localPosition;
		localPosition.x = x;
		localPosition.y = y;
		base.transform.localPosition = localPosition;
		base.transform.GetChild(0).rotation = default(Quaternion);
		if (runType == 0)
		{
			findThingWupi.chuanSanjia.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}
		else if (runType == 1)
		{
			maroonedWupi.chuanSanjia.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}
		else if (runType == 2)
		{
			maroonedWupi.chuanSanjia.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}
		saveBtn.SetActive(true);
	}
}
