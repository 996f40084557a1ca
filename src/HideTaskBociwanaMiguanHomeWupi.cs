/*
 * A home spot for the wandering NPC. When an object named "chuansanjia" enters, it pins the NPC
 * where it stands and gives the entering object a HideTaskChuansanjiaFollow. Update waits for
 * function 65 to read 1, then updates glow "24" with nextHideTaskStep, resets the value to -1 and
 * destroys this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using DG.Tweening;
using UnityEngine;

public class HideTaskBociwanaMiguanHomeWupi : BaseWupi
{
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		csjTran = GameObject.Find("csjCangpaoshu(Clone)").transform;
	}

	private void Update()
	{
		if (PlayerSystemScript.instance.GetIntFunctionData(65).nowData == 1)
		{
			HideTaskSystem.instance.UpdateGlow("24", "nextHideTaskStep", true);
			PlayerSystemScript.instance.GetIntFunctionData(65).nowData = -1;
			Destroy(gameObject);
		}
	}

	private IEnumerator GrassGone()
	{
		yield break;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (!collider.name.Contains("chuansanjia"))
		{
			return;
		}
		// Passing the NPC's current position halts it in place, because SetMustTarget sets the
		// flag that FixedUpdate checks before wandering.
		HideTaskBociwanaMiguanFollow.instance.SetMustTarget(HideTaskBociwanaMiguanFollow.instance.transform.localPosition);
		UnityTools.GetOrAddComponent<HideTaskChuansanjiaFollow>(collider.gameObject);
		isTriggerCsjCome = true;
	}

	private IEnumerator ChuansanjiaMustTarget()
	{
		yield break;
	}

	public HideTaskBociwanaMiguanHomeWupi()
	{
	}

	public GameObject hideGrassObj;

	private bool isTriggerCsjCome;

	private Transform csjTran;
}
