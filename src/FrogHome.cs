/*
 * Spawns a frog at this home and later removes it. FixedUpdate runs two countdowns scaled through
 * At60UnitOfTime. One removes the current frog when frogGoneTime runs out, unless the frog-gone
 * manager is stopped. The other spawns a frog once none is present and waitTime has run out. The
 * first spawn uses eatType and sets isMatch, and every later spawn passes 16. Until that first
 * spawn, OnTriggerEnter ignores everything. After it, an arriving frog is either adopted as
 * currentFrog or, on a probability roll, swapped for a produced item while the frog switches to
 * train mode.
 */
using System;
using System.Collections.Generic;
using Clips;
using UnityEngine;

public partial class FrogHome : BaseHome
{
	private void Awake()
	{
		this.isMatch = false;
		// This is the collider name that OnTriggerEnter accepts, along with the literal name
		// "Frog".
		this.matchFrogName = EUnityTools.ParseName(this.eatType);
		this.comeCount = 0;
		this.currentFrog = null;
		// With a preset frog, the first spawn happens on the first step through the !isMatch
		// condition below. Without one, waitTime of 1 delays the first spawn by one time unit.
		if (this.frog != null)
		{
			this.waitTime = 900f;
		}
		else
		{
			this.waitTime = 1f;
		}
		// The first removal comes after 600 units. Each later one comes after 900.
		this.frogGoneTime = 600f;
		this.comeTime = (float)EUnityTools.GetRandomInt(60, 120);
	}

	private void FixedUpdate()
	{
		if (!this.survivalObjectsMgr.s_frog_gone_mgr.isStop)
		{
			this.frogGoneTime -= EUnityTools.At60UnitOfTime(1f);
			if (this.frogGoneTime <= 0f)
			{
				this.frogGoneTime = 900f;
				if (this.currentFrog != null)
				{
					// SetGone saves the frog's snapshot before Destroy removes the object.
					this.currentFrog.GetComponent<FrogAI>().SetGone();
					UnityEngine.Object.Destroy(this.currentFrog);
					this.currentFrog = null;
				}
			}
		}
		// The spawn countdown runs only while no frog is assigned. FrogAI.OnTriggerExit clears
		// currentFrog to restart it.
		if (this.currentFrog == null)
		{
			this.waitTime -= EUnityTools.At60UnitOfTime(1f);
		}
		if ((this.currentFrog == null && this.waitTime <= 0f) || (!this.isMatch && this.frog != null))
		{
			this.waitTime = 900f;
			// The first spawn passes eatType and every later spawn passes 16. The returned object
			// becomes currentFrog, so waitTime stops counting down.
			this.currentFrog = this.objectProduceMgr.ProduceFrog(base.transform.position, (!this.isMatch) ? this.eatType : 16, true, true);
			if (!this.isMatch)
			{
				this.isMatch = true;
			}
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (!this.isMatch)
		{
			return;
		}
		if ((collider.tag == "Body" || collider.tag == "ChasingHead" || collider.tag == "WolfHand" || collider.tag == "Relic" || collider.tag == "DangerTrigger") && (collider.name == this.matchFrogName || collider.name == "Frog"))
		{
			// An arriving collider named "Frog" replaces the current frog, which is saved and
			// destroyed.
			if (this.currentFrog != null && collider.name == "Frog")
			{
				this.currentFrog.GetComponent<FrogAI>().SetGone();
				UnityEngine.Object.Destroy(this.currentFrog);
				this.currentFrog = null;
			}
			// At least one earlier arrival is needed, so the first qualifying arrival is always
			// adopted. After that, a roll of 0 to 100 at or below matchProbability produces an
			// item and resets the count.
			if (this.comeCount >= 1 && (float)EUnityTools.GetRandomInt(0, 100) <= this.matchProbability)
			{
				this.comeCount = 0;
				List<FactoryInfo> products = this.productMgr.GetProzuctLsit(384);
				if (products.Count > 0)
				{
					this.insideName = this.name;
					// Only the first entry of the product list is produced.
					GameObject meat = this.productMgr.ProduceProduct(collider.transform.position, 0f, products[0]);
					if (meat != null)
					{
						this.AudioPlay(this.productSound, 1f, UnityEngine.Random.Range(0.8f, 1.2f));
						meat.transform.localScale = new UnityEngine.Vector3(0f, 0f, 1f);
						meat.GetComponent<SpriteRenderer>().color = RGBA.WHITE;
						meat.SetActive(true);
						meat.transform.localPosition = collider.transform.localPosition;
						meat.transform.localEulerAngles = new UnityEngine.Vector3(0f, 0f, -30f);
						Rigidbody body = meat.transform.GetComponent<Rigidbody>();
						// The constraints keep the item on its plane and stop it from rotating.
						body.constraints = (RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation);
						Wetfood wetfood = meat.GetComponent<Wetfood>();
						wetfood.anim.Play("RawMeat_Find");
						meat.transform.localScale = new UnityEngine.Vector3(0f, 0f, 1f);
						// The arriving frog switches to train mode, which stops its movement, and
						// the item is parented under this home.
						collider.GetComponent<FrogAI>().TrainOnCome();
						meat.transform.SetParent(base.transform);
					}
				}
			}
			else if (collider.tag == "Body" || collider.tag == "ChasingHead" || collider.tag == "WolfHand" || collider.tag == "DangerTrigger")
			{
				this.currentFrog = collider.gameObject;
				this.currentFrog.GetComponent<FrogAI>().OutWater();
				this.comeCount++;
			}
		}
	}

	public GameObject frog;

	private float frogGoneTime;

	private string matchFrogName;
}
