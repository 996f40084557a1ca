/*
 * A stone that opens when the player and two NPCs are inside its trigger together. The NPCs'
 * transforms are found by clone name at BeShow, and the enter and exit events keep three flags:
 * the player, "chuansanjia" and "miguan". While all three flags hold, Update checks once per
 * second whether the two NPCs are within 0.5 units of each other. If they are, it hides the box
 * sprite, destroys both NPCs, moves the box and removes this trigger. OpenTheWall, reached through
 * ClickBtnOpenTheWall, switches the wall's children and reports hide task 1 with status 4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using DG.Tweening;
using UnityEngine;

public class HideTaskBociwanaCsjMiguanStoneWupi : BaseWupi
{
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
        // Both clones must exist when BeShow runs, because .transform on a failed Find throws.
        csjTran = GameObject.Find("csjCangpaoshu(Clone)").transform;
        miguanTran = GameObject.Find("miguanCangpaoshu(Clone)").transform;
	}

	private void OpenTheWall()
	{
       
        // Child 0 is shown, child 1 hidden and child 2 shown.
        hideTaskOpenWallObj.transform.GetChild(0).GetComponent<SpriteRenderer>().gameObject.SetActive(true);
        hideTaskOpenWallObj.transform.GetChild(1).gameObject.SetActive(false);
		hideTaskOpenWallObj.transform.GetChild(2).gameObject.SetActive(true);
        
            HideTaskData hideTaskData = HideTaskSystem.instance.GetHideTaskData(1);
            hideTaskData.status = 4;
            QHashtable hashtable = new QHashtable();
            // The task data is sent as JSON under key "1" in a "taskchange" queue, flushed through
            // im2.
            hashtable.Add("1", LitJson.JsonMapper.ToJson(hideTaskData));
            loadxml.load.add_queue("taskchange", hashtable);
            loadxml.load.im2.sendqueue();
      
    }

	public void ClickBtnOpenTheWall()
	{
  
        OpenTheWall();
    }

	private void Update()
	{
		// hasDone and the reset to -1 keep this report from repeating on later frames.
		// HideTaskBociwanaMiguanHomeWupi.Update watches the same value; when both objects exist,
		// whichever acts on it first resets it, so the other does not see the 1.
		if (PlayerSystemScript.instance.GetIntFunctionData(65).nowData == 1 && !hasDone)
		{
            Debug.Log($"-------------enter");
            QHashtable hashtable = new QHashtable();
			hashtable.Add("1", 1);
			loadxml.load.add_queue("FunctionOpen", hashtable);
			loadxml.load.im15.sendqueue();
			hasDone = true;
			PlayerSystemScript.instance.GetIntFunctionData(65).nowData = -1;
		}
        if (peopleTriggerStone && csjInBox && miguanInBox)
        {
            // Example: with all three flags held for a full 1.0 s, CheckAllInBox runs and the
            // timer restarts; if any flag drops, the else branch zeroes it.
            checkTime += Time.deltaTime;
            if (checkTime>=1)
            {
                checkTime = 0;
                CheckAllInBox();
            }
        }
        else
        {
            checkTime = 0;
        }
      
    }

	private void CheckAllInBox()
    {
        if (Vector3.Distance(csjTran.position, miguanTran.position) < 0.5f)
        {
            stoneBox.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            Destroy(csjTran.gameObject);
            Destroy(miguanTran.gameObject);
            InputScript.instance.RemoveObjMove(stoneBox.transform, stoneInObj.transform.localPosition);
            // Removing the trigger stops further trigger events once the stone has opened, and the
            // destroyed helpers are no longer in it.
            Destroy(GetComponent<Collider>());
            // Clearing the flags stops Update from calling CheckAllInBox again on the destroyed
            // transforms.
            csjInBox = miguanInBox = false;
        }

    }

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("people"))
		{
			peopleTriggerStone = true;
		}
		else if (collider.CompareTag("npc"))
		{
			// "chuansanjia" is matched before "miguan", so a name containing both counts only as
			// the first.
			if (collider.name.Contains("chuansanjia"))
			{
				csjInBox = true;
			}
			else if (collider.name.Contains("miguan"))
			{
				miguanInBox = true;
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag("people"))
		{
			peopleTriggerStone = false;
			checkTime = 0;
		}
		else if (collider.CompareTag("npc"))
		{
			if (collider.name.Contains("chuansanjia"))
			{
				csjInBox = false;
			}
			else if (collider.name.Contains("miguan"))
			{
				miguanInBox = false;
			}
		}
	}

	private IEnumerator ChuansanjiaMiguanMustTarget()
	{
		yield break;
	}

	public HideTaskBociwanaCsjMiguanStoneWupi()
	{
	}

	private Transform csjTran;

	private Transform miguanTran;

	private bool peopleTriggerStone;

	public GameObject csjMiguanEnterObj;

	public GameObject stoneBox;

	public GameObject stoneInObj;

	private bool csjInBox;

	private bool miguanInBox;

    private float checkTime;

    public GameObject hideTaskOpenWallObj;
}
