/*
 * Plays short hit and throw effects on shared scene objects. The Show methods switch on and place
 * stones, zuzis, arrows, particles, sounds, blood sprites, a miss sprite and a health bar. Update
 * then drives the time-based parts: the blood and miss sprites (0.6 s each) and the health bar
 * (1.5 s). The Show methods only set a flag or timer and reset the elapsed time, so calling one
 * again restarts its run. Awake must run first, since it publishes the instance and caches the
 * particle systems used by ShowWaterSlash.
 */
using System;
using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using UnityEngine;

public class ThrowManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so the last ThrowManager to wake is the one callers reach.
	/// </summary>
	public static ThrowManager instance;

	
	public Transform[] stones;

	
	public Transform[] zuzis;

	
	public Transform[] arrows;

	
	public Transform partTran;

	
	/// <summary>
	/// Collected from partTran's children in Awake; ShowWaterSlash uses entries 0 and 1, so
	/// partTran needs at least two particle systems below it.
	/// </summary>
	private ParticleSystem[] partis;

	
	public AudioSource waterSlashSource;

	
	public AudioSource throwDownSouce;

	
	public Transform throwDownTran;

	
	public Transform bloodsTran;


	public SpriteRenderer[] bloods;

	/// <summary>
	/// Set by ShowAnimalBloods and cleared by Update once showBloodTime passes 0.6 s.
	/// </summary>
	private bool showBlood;

	private float showBloodTime;

	
	public Transform missObj;

	/// <summary>
	/// Set by ShowMissObj; Update clears it after 0.6 s and hides missObj.
	/// </summary>
	private bool showMiss;

	private float showMissTime;

	
	public Transform bloodBoxTran;

	
	public SpriteRenderer bloodBoxBack;

	
	public SpriteRenderer bloodBoxFront;

	/// <summary>
	/// Full bar width, set to 0.7 on each ShowAnimalBloodBox call.
	/// </summary>
	private float bloodBoxMax;

	/// <summary>
	/// Seconds left before the health bar hides. Update counts it down only while it is positive,
	/// so it stays at or below zero until the next ShowAnimalBloodBox.
	/// </summary>
	private float bloodBoxTime;


	private void Awake()
	{
		ThrowManager.instance = this;
		this.partis = this.partTran.GetComponentsInChildren<ParticleSystem>();
	}

	private void Update()
	{
		// Blood runs 0.6 s in total: for the first 0.2 s it fades in and drifts, then it fades
		// out, then it hides.
		if (this.showBlood)
		{
			this.showBloodTime += Time.deltaTime;
			if (this.showBloodTime > 0.6f)
			{
				this.showBlood = false;
				this.bloodsTran.gameObject.SetActive(false);
			}
			else if (this.showBloodTime > 0.2f)
			{
				// Alpha steps are applied once per frame and are not scaled by Time.deltaTime, so
				// the fade speed depends on frame rate.
				for (int i = 0; i < this.bloods.Length; i++)
				{
					Color color = this.bloods[i].color;
					color.a -= 0.008f;
					this.bloods[i].color = color;
				}
			}
			else
			{
				for (int j = 0; j < this.bloods.Length; j++)
				{
					Transform blood = this.bloods[j].transform;
					// Each sprite moves along its own world z rotation, so sprites turned
					// differently spread apart.
					double angle = (double)blood.eulerAngles.z;
					float side = 1.2f;
					// With side = 1.2, step = 1.2 * sqrt(2) ≈ 1.697 and acos(side / step) is 45
					// degrees, so each frame moves the sprite about 1.7 units at its own z angle
					// minus 45 degrees.
					float step = (float)Math.Sqrt(side * side + side * side);
					double moveAngle = angle - Math.Acos((double)(side / step)) * Mathf.Rad2Deg;
					double dx = Math.Cos(moveAngle / 180.0 * Mathf.PI) * step;
					double dy = -Math.Sin(moveAngle / 180.0 * Mathf.PI) * step;
					Color color = this.bloods[j].color;
					color.a += 0.28f;
					this.bloods[j].color = color;
					// The offset is in world units and is added every frame of the first 0.2 s, so
					// the distance covered also grows with frame rate.
					blood.position += new Vector3((float)dx, (float)dy, 0f);
				}
			}
		}
		// The miss sprite follows the same three phases as the blood, with its own alpha steps.
		if (this.showMiss)
		{
			this.showMissTime += Time.deltaTime;
			if (this.showMissTime > 0.6f)
			{
				this.showMiss = false;
				// Like the blood group, the miss sprite is deactivated when its 0.6 s run ends.
				this.missObj.gameObject.SetActive(false);
			}
			else if (this.showMissTime > 0.2f)
			{
				SpriteRenderer missSprite = this.missObj.GetComponent<SpriteRenderer>();
				Color color = missSprite.color;
				// At 0.025 per frame and 60 frames per second, the 0.4 s fade takes away about 0.6
				// of alpha.
				color.a -= 0.025f;
				missSprite.color = color;
			}
			else
			{
				// Uses the same 45-degree offset step as the blood sprites.
				double angle = (double)this.missObj.eulerAngles.z;
				float side = 1.2f;
				float step = (float)Math.Sqrt(side * side + side * side);
				double moveAngle = angle - Math.Acos((double)(side / step)) * Mathf.Rad2Deg;
				double dx = Math.Cos(moveAngle / 180.0 * Mathf.PI) * step;
				double dy = -Math.Sin(moveAngle / 180.0 * Mathf.PI) * step;
				SpriteRenderer missSprite = this.missObj.GetComponent<SpriteRenderer>();
				Color color = missSprite.color;
				color.a += 0.08f;
				missSprite.color = color;
				this.missObj.position += new Vector3((float)dx, (float)dy, 0f);
			}
		}
		// The bar hides on the frame its timer first reaches zero or below.
		if (this.bloodBoxTime > 0f)
		{
			this.bloodBoxTime -= Time.deltaTime;
			if (this.bloodBoxTime <= 0f)
			{
				this.bloodBoxTran.gameObject.SetActive(false);
			}
		}
	}

	public void ShowAnimalBloodBox(Vector3 targetPos, int nowblood, int totalblood)
	{
		this.bloodBoxTran.gameObject.SetActive(true);
		// The bar sits 40 units above the target.
		this.bloodBoxTran.position = targetPos + new Vector3(0f, 40f, 0f);
		// The back bar is the full 0.7 wide and the front bar the share of blood left, so at half
		// health the front is 0.35. A totalblood of zero gives infinity or NaN sizes.
		this.bloodBoxMax = 0.7f;
		this.bloodBoxBack.size = new Vector2(this.bloodBoxMax, this.bloodBoxBack.size.y);
		this.bloodBoxFront.size = new Vector2(this.bloodBoxMax * (float)nowblood / (float)totalblood, this.bloodBoxFront.size.y);
		// Resets to 1.5 s, so repeated hits keep the bar visible for 1.5 s after the last hit.
		this.bloodBoxTime = 1.5f;
	}

	public void ShowAnimalBloods(Vector3 pos)
	{
		this.bloodsTran.gameObject.SetActive(true);
		// The blood group is placed 50 units above the hit point.
		this.bloodsTran.position = pos + new Vector3(0f, 50f, 0f);
		this.showBlood = true;
		this.showBloodTime = 0f;
		// Every blood sprite starts fully opaque again, even if an earlier run had not finished
		// fading.
		for (int i = 0; i < this.bloods.Length; i++)
		{
			Color color = this.bloods[i].color;
			color.a = 1f;
			this.bloods[i].color = color;
		}
	}

	/// <summary>
	/// Tweens the two stones apart from 20 units above pos. On land they run 0.9 s with no sideways
	/// drift: stones[0] stays at that height and stones[1] drops 20 units. In water they run 1.7 s
	/// and drift 20 units, to the left when Damon.isLeft is set. For example, in water facing left,
	/// stones[0] ends at pos + (-20, 20) and stones[1] at pos + (-14, 0).
	/// </summary>
	public void ShowStone(Vector3 pos, bool inWater)
	{
		this.stones[0].gameObject.SetActive(true);
		this.stones[0].position = pos + new Vector3(0f, 20f, 0f);
		float duration = 0.9f;
		float rise = 20f;
		float driftX = 0f;
		if (inWater)
		{
			driftX = 20f;
			if (Damon.isLeft)
			{
				driftX = -20f;
			}
			duration = 1.7f;
		}
		TweenPosition tweenPosition = TweenPosition.Begin(this.stones[0].gameObject, duration);
		tweenPosition.from = pos + new Vector3(0f, 20f, 0f);
		tweenPosition.to = pos + new Vector3(driftX, rise, 0f);
		TweenPosition tweenPosition2 = TweenPosition.Begin(this.stones[1].gameObject, duration);
		tweenPosition2.from = pos + new Vector3(0f, 20f, 0f);
		tweenPosition2.to = pos + new Vector3(driftX * 0.7f, rise * 0f, 0f);
		// The two stones spin in opposite directions, to 100 and to -90 degrees around z.
		TweenRotation tweenRotation = TweenRotation.Begin(this.stones[0].gameObject, duration);
		tweenRotation.from = new Vector3(0f, 0f, 0f);
		tweenRotation.to = new Vector3(0f, 0f, 100f);
		TweenRotation tweenRotation2 = TweenRotation.Begin(this.stones[1].gameObject, duration);
		tweenRotation2.from = new Vector3(0f, 0f, 0f);
		tweenRotation2.to = new Vector3(0f, 0f, -90f);
		this.stones[1].gameObject.SetActive(true);
		this.stones[1].position = pos + new Vector3(0f, 20f, 0f);
	}

	/// <summary>
	/// The first zuzi sits 25 units to the right of the target if isRight is set, otherwise 25
	/// units to the left. When no target is given, pos is used in its place. The second zuzi goes
	/// exactly to pos.
	/// </summary>
	public void ShowZuzi(Vector3 pos, bool isRight, bool inWater, GameObject target)
	{
		Transform first = this.zuzis[0];
		Transform second = this.zuzis[1];
		first.gameObject.SetActive(true);
		if (target != null)
		{
			first.position = target.transform.position + new Vector3((!isRight) ? -25f : 25f, 0f, 0f);
		}
		else
		{
			first.position = pos + new Vector3((!isRight) ? -25f : 25f, 0f, 0f);
		}
		second.gameObject.SetActive(true);
		second.position = pos;
	}

	/// <summary>
	/// Places the arrows with the same rule as ShowZuzi.
	/// </summary>
	public void ShowArrow(Vector3 pos, bool isRight, bool inWater, GameObject target)
	{
		Transform first = this.arrows[0];
		Transform second = this.arrows[1];
		first.gameObject.SetActive(true);
		if (target != null)
		{
			first.position = target.transform.position + new Vector3((!isRight) ? -25f : 25f, 0f, 0f);
		}
		else
		{
			first.position = pos + new Vector3((!isRight) ? -25f : 25f, 0f, 0f);
		}
		second.gameObject.SetActive(true);
		second.position = pos;
	}

	/// <summary>
	/// Hides every stone and replays the splash particles and sound at pos.
	/// </summary>
	public void ShowWaterSlash(Vector3 pos)
	{
		for (int i = 0; i < this.stones.Length; i++)
		{
			this.stones[i].gameObject.SetActive(false);
		}
		this.partTran.position = pos;
		// Clearing before Play restarts both systems from empty, so a splash that is still running
		// does not carry over.
		this.partis[0].Clear();
		this.partis[1].Clear();
		this.partis[0].Play();
		this.partis[1].Play();
		// Unmuting before Play lets the splash be heard even if the source was muted earlier.
		this.waterSlashSource.mute = false;
		this.waterSlashSource.Play();
	}

	/// <summary>
	/// Moves throwDownTran to pos only after playing the sound.
	/// </summary>
	public void ShowThrowDownSound(Vector3 pos)
	{
		this.throwDownSouce.mute = false;
		this.throwDownSouce.Play();
		this.throwDownTran.position = pos;
	}

	public void ShowMissObj(Vector3 pos)
	{
		this.showMiss = true;
		this.showMissTime = 0f;
		SpriteRenderer missSprite = this.missObj.GetComponent<SpriteRenderer>();
		Color color = missSprite.color;
		// The alpha starts at 2, so the per-frame fade must remove more than 1 before the sprite
		// becomes translucent.
		color.a = 2f;
		missSprite.color = color;
		this.missObj.gameObject.SetActive(true);
		this.missObj.position = pos + new Vector3(0f, 50f, 0f);
	}
}
