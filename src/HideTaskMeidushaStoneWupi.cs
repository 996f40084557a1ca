/*
 * Drives a stone whose status 2 display shows liehengObj and sends it upward with velocity (0, 1),
 * pointing up. While canToStone is set, Update eases shihuaObj toward targetHigh minus 0.07 on
 * frames when the character is inside the trigger and touch is allowed, and CheckStoneState shows
 * or hides liehengObj and hideTaskWall by that object's height. Entering the trigger shakes the
 * character only when CanShakeTask allows it; leaving clears peopleIn.
 */
using System;
using UnityEngine;

public class HideTaskMeidushaStoneWupi : BaseStayHurtWupi
{
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (status == 2)
		{
			this.liehengObj.SetActive(true);
			base.GetComponent<Rigidbody>().velocity = new Vector2(0f, 1f);
			base.transform.up = new Vector2(0f, 1f);
		}
	}

	private new void Update()
	{
		if (this.canToStone)
		{
			this.CheckStoneState();
			if (this.peopleIn && Singleton<GameIn>.Instance.canTouch)
			{
				// The step covers gap*deltaTime*5 each frame, so a 0.2 gap at 60 fps moves about
				// 0.017 and steps shrink near the target.
				float gap = this.targetHigh - 0.07f - this.shihuaObj.position.y;
				if (!this.peopleSeeMeidusha && Math.Abs(gap) < 0.046f)
				{
					Singleton<GameIn>.Instance.peopleNowControl.StartShake(1, 0.6f);
					Singleton<GameIn>.Instance.InvokePeopleSmallRun();
				}
				this.shihuaObj.position = new Vector3(this.shihuaObj.position.x, this.shihuaObj.position.y + gap * Time.deltaTime * 5f, this.shihuaObj.position.z);
			}
			if (this.peopleSeeMeidusha)
			{
				// checkTime drains five times faster than real time, and peopleSeeMeidusha clears
				// once it goes negative.
				this.checkTime -= Time.deltaTime * 5f;
				if (this.checkTime < 0f)
				{
					this.peopleSeeMeidusha = false;
				}
			}
		}
	}

	private void CheckStoneState()
	{
		// Above targetHigh plus 0.07 the pair is shown only the first time, guarded by
		// liehengShow; below it both are hidden every frame.
		if (this.shihuaObj.transform.position.y < this.targetHigh + 0.07f)
		{
			this.liehengObj.SetActive(false);
			this.hideTaskWall.SetActive(false);
		}
		else
		{
			if (!this.liehengShow)
			{
				this.liehengObj.SetActive(true);
				this.liehengShow = true;
				this.hideTaskWall.SetActive(true);
			}
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("People"))
		{
			if (Singleton<GameIn>.Instance.CanShakeTask())
			{
				if (!this.canToStone)
				{
					this.peopleIn = true;
				}
				Singleton<GameIn>.Instance.peopleNowControl.StartShake(1, 0.4f);
				Singleton<GameIn>.Instance.InvokePeopleSmallRun();
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag("People"))
		{
			this.peopleIn = false;
		}
	}

	public override void SetDestory(bool isBig, bool collTrigger = true)
	{
		// Small hits do nothing; a big one stops the small button before the base destroy runs.
		if (isBig)
		{
			Singleton<GameIn>.Instance.StopSmallButton();
			base.SetDestory(isBig, collTrigger);
		}
	}

	public GameObject liehengObj;

	private bool canToStone;

	private bool peopleIn;

	private float checkTime;

	private bool peopleSeeMeidusha;

	public Transform shihuaObj;

	public GameObject hideTaskWall;

	private bool liehengShow;
}
