using System;
using UnityEngine;

public class HideTaskMeidushaStoneWupi : BaseStayHurtWupi
{
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		bool flag = status == 2;
		if (flag)
		{
			this.liehengObj.SetActive(true);
			// Status 2 shows the crack and sets the stone upright with a small upward velocity.
			base.GetComponent<Rigidbody>().velocity = new Vector2(0f, 1f);
			base.transform.up = new Vector2(0f, 1f);
		}
	}

	/// <summary>
	/// This hides the base Update, so the base per-frame logic does not run for this stone.
	/// </summary>
	private new void Update()
	{
		bool flag = this.canToStone;
		if (flag)
		{
			this.CheckStoneState();
			bool flag2 = this.peopleIn && Singleton<GameIn>.Instance.canTouch;
			if (flag2)
			{
				// Moves toward targetHigh − 0.07 by 5 × the gap per second, which is an
				// exponential ease.
				float num = this.targetHigh - 0.07f - this.shihuaObj.position.y;
				// Close to the target, within 0.046, the player shakes and runs, but only while
				// the stare flag is off.
				bool flag3 = !this.peopleSeeMeidusha && Math.Abs(num) < 0.046f;
				if (flag3)
				{
					Singleton<GameIn>.Instance.peopleNowControl.StartShake(1, 0.6f);
					Singleton<GameIn>.Instance.InvokePeopleSmallRun();
				}
				this.shihuaObj.position = new Vector3(this.shihuaObj.position.x, this.shihuaObj.position.y + num * Time.deltaTime * 5f, this.shihuaObj.position.z);
			}
			bool flag4 = this.peopleSeeMeidusha;
			if (flag4)
			{
				// The stare flag clears after checkTime / 5 seconds.
				this.checkTime -= Time.deltaTime * 5f;
				bool flag5 = this.checkTime < 0f;
				if (flag5)
				{
					this.peopleSeeMeidusha = false;
				}
			}
		}
	}

	private void CheckStoneState()
	{
		// Below targetHigh + 0.07 the crack and wall are hidden. Above it they are shown, and
		// liehengShow keeps that from repeating.
		bool flag = this.shihuaObj.transform.position.y < this.targetHigh + 0.07f;
		if (flag)
		{
			this.liehengObj.SetActive(false);
			this.hideTaskWall.SetActive(false);
		}
		else
		{
			bool flag2 = !this.liehengShow;
			if (flag2)
			{
				this.liehengObj.SetActive(true);
				this.liehengShow = true;
				this.hideTaskWall.SetActive(true);
			}
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		bool flag = collider.CompareTag("People");
		if (flag)
		{
			bool flag2 = Singleton<GameIn>.Instance.CanShakeTask();
			if (flag2)
			{
				bool flag3 = !this.canToStone;
				if (flag3)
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
		bool flag = collider.CompareTag("People");
		if (flag)
		{
			this.peopleIn = false;
		}
	}

	public override void SetDestory(bool isBig, bool collTrigger = true)
	{
		// Only a big destroy goes through; small destroy requests are ignored.
		bool flag = !isBig;
		if (!flag)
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
