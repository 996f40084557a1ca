/*
 * A hidden statue that counts as found only while equip 2450 is owned. On first build, Init
 * silently marks an already-qualifying statue found; later builds only restore the tint from
 * isBroken. A player visit marks it found once. With no source wupi it reveals with a tint and a
 * chat line. Otherwise it stays invisible and the eat sequence grants the reward after 3 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HykbShidiaoWupi : BaseWupi
{
	private int addType;

	private float addTiliValue;

	private float addShiwuValue;

	private float addWaterValue;

	private float addHealthValue;

	public SpriteRenderer baomihuaObj;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		Init(isFirstBuild);
	}

	/// <summary>
	/// The tint (1, 0.608, 0.608) marks a found statue with no source wupi; alpha 0 makes the
	/// sprite invisible when nothing was found or a source wupi holds the summary.
	/// </summary>
	private void Init(bool ifFirst)
	{
		if (ifFirst)
		{
			if (GlobalVariables.Instance.equipDict.ContainsKey(2450))
			{
				GlobalVariables.Instance.hasFoundHideThingDict[wupiId] = thingId;
				isFound = true;
				isBroken = 1;
				// sourceWupiId 0 files the summary under this wupi; otherwise it goes under the
				// source with this wupi attached.
				if (sourceWupiId == 0)
				{
					GlobalVariables.Instance.LevelUpSummary.AddLevelUpSummaryWupiKey(wupiId);
					baomihuaObj.color = new Color(1f, 0.608f, 0.608f, 1f);
				}
				else
				{
					GlobalVariables.Instance.LevelUpSummary.AddLevelUpSummaryWupiKey(sourceWupiId);
					GlobalVariables.Instance.LevelUpSummary.AddLevelUpSummarySourceId(sourceWupiId, wupiId, 1f, 0, 0f, 0, -1, -1);
					baomihuaObj.color = new Color(1f, 1f, 1f, 0f);
				}
			}
			else
			{
				baomihuaObj.color = new Color(1f, 1f, 1f, 0f);
			}
		}
		else if (isBroken == 0)
		{
			baomihuaObj.color = new Color(1f, 1f, 1f, 0f);
		}
		else
		{
			baomihuaObj.color = new Color(1f, 0.608f, 0.608f, 1f);
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		// Only the player counts, and only until isFound is set.
		if (!(collider.tag == Tags.Player) || isFound)
		{
			return;
		}
		if (GlobalVariables.Instance.equipDict.ContainsKey(2450))
		{
			isFound = true;
			isBroken = 1;
			GlobalVariables.Instance.hasFoundHideThingDict[wupiId] = thingId;
			if (sourceWupiId == 0)
			{
				GlobalVariables.Instance.LevelUpSummary.AddLevelUpSummaryWupiKey(wupiId);
				baomihuaObj.color = new Color(1f, 0.608f, 0.608f, 1f);
				UpLevelManage.Instance.SetItemShow(thingId, thingName);
				GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().isAutoFinding = false;
				if (!ymCtrl)
				{
					ymCtrl = GlobalVariables.Instance.playerGameObject.GetComponent<YinmoEvent>();
				}
				ymCtrl.showTanhaoTime = 4f;
				utils.PlayAudioClip(coin, GlobalVariables.Instance.playerGameObject.transform.localPosition);
				DialogManage dialogManage = GlobalVariables.Instance.dialogManage;
				string thingText = thingName.ChangeToString_1();
				string hpText = base.hp.ToString().ChangeToString_1();
				dialogManage.SetDialogShowIntervalByChatChild("[720d93]探明[-]" + thingText + " " + hpText + "[-7632cc]获得[-]" + ChatDialogManage.Instance.expName + "+" + expChange.ToString().ChangeToString_1() + "  [468a24]" + UpLevelManage.Instance.GetItemName(thingId).ChangeToString_1() + "+" + thingNum.ToString().ChangeToString_1() + "[-]", 1.3f);
			}
			else
			{
				GlobalVariables.Instance.LevelUpSummary.AddLevelUpSummaryWupiKey(sourceWupiId);
				GlobalVariables.Instance.LevelUpSummary.AddLevelUpSummarySourceId(sourceWupiId, wupiId, 1f, 0, 0f, 0, -1, -1);
				baomihuaObj.color = new Color(1f, 1f, 1f, 0f);
				EatHykbShidiao();
			}
		}
		else
		{
			// Without the item the sprite stays invisible and isFound stays false, so a later
			// visit with the item can still succeed.
			baomihuaObj.color = new Color(1f, 1f, 1f, 0f);
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.tag == Tags.Player)
		{
			// Hides the tips whenever the player leaves, found or not.
			HideTips();
		}
	}

	public void EatHykbShidiao()
	{
		utils.PlayAudioClip(push, GlobalVariables.Instance.playerGameObject.transform.localPosition);
		StartCoroutine(EndEatShidiao());
	}

	/// <summary>
	/// Sets the end animation, then counts down 3 s of frame time, about 180 frames at 60 fps. When
	/// it runs out, the eat event gets the item name, or thingName if GetItemName returns an empty
	/// string, and obtailItem[0,2] cast to int. The passive skill gets the raw value, and the item
	/// is granted.
	/// </summary>
	private IEnumerator EndEatShidiao()
	{
		objAnim.SetBool("end", value: true);
		float timeLeft = 3f;
		while (timeLeft > 0f)
		{
			yield return new WaitForEndOfFrame();
			if (timeLeft > 0f)
			{
				timeLeft -= Time.deltaTime;
				if (timeLeft <= 0f)
				{
					EventManage.Instance.ShidiaoEat(itemName: (!(UpLevelManage.Instance.GetItemName(thingId) == "")) ? UpLevelManage.Instance.GetItemName(thingId) : thingName, timeBase: 0, moreInfo: 1, datNum: (int)base._data.obtailItem[0, 2], isShenfen: false);
					GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().passiveSkillController.HykbShidiaoAdd(base._data.obtailItem[0, 2]);
					UpLevelManage.Instance.ObtainThing(thingId, thingNum);
				}
			}
		}
	}
}
