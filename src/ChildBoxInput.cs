/*
 * Marks whether a placement box may be put down. It counts overlapping hazard colliders by name
 * and swaps the sprite and tint between blocked and free. Check runs on a 1/6 s repeat and after
 * each counted trigger entry. Meanwhile FixedUpdate pulses the alpha between 0.15 and 1, and Check
 * does nothing while the alpha is 0.5 or lower. SetInWater sets the water flag and sorting order
 * that IfCanPut compares, then clears the counts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChildBoxInput : MonoBehaviour
{
	private void Awake()
	{
		this.includes = new Dictionary<string, int>();
		this.spriteRender = base.GetComponent<SpriteRenderer>();
		this.freeSprite = this.spriteRender.sprite;
		this.outSeaNum = 0;
		this.inWater = false;
		this.isGreen = false;
		base.InvokeRepeating("Check", 1f, 0.16666667f);
	}

	private void FixedUpdate()
	{
		// While alphaDown is set, alpha rises 0.01 per step up to 1; otherwise it falls 0.01 per
		// step down to 0.15. Reaching either end flips the direction.
		if (this.alphaDown)
		{
			if (this.spriteRender.color.a < 1f)
			{
				this.spriteRender.color = new Color(this.spriteRender.color.r, this.spriteRender.color.g, this.spriteRender.color.b, this.spriteRender.color.a + 0.01f);
			}
			if (this.spriteRender.color.a >= 1f)
			{
				this.alphaDown = false;
			}
		}
		else if (this.spriteRender.color.a > 0.15f)
		{
			this.spriteRender.color = new Color(this.spriteRender.color.r, this.spriteRender.color.g, this.spriteRender.color.b, this.spriteRender.color.a - 0.01f);
		}
		if (this.spriteRender.color.a <= 0.15f)
		{
			this.alphaDown = true;
		}
	}

	public void Check()
	{
		if (this.spriteRender.color.a <= 0.5f)
		{
			return;
		}
		// isGreen is set while placement is blocked. The sprite and tint change only when that
		// state flips, and blocking caps alpha at 0.4. Becoming free restores canPlaceColor and
		// the sprite captured in Awake.
		if (!this.IfCanPut())
		{
			if (!this.isGreen)
			{
				this.isGreen = true;
				this.spriteRender.color = new Color(this.spriteRender.color.r, this.spriteRender.color.g, this.spriteRender.color.b, Mathf.Min(0.4f, this.spriteRender.color.a));
				this.spriteRender.sprite = GameConstants.instance.dangerToHouseSprite;
			}
		}
		else if (this.isGreen)
		{
			this.isGreen = false;
			this.spriteRender.color = MapEditCenter.instance.canPlaceColor;
			this.spriteRender.sprite = this.freeSprite;
		}
	}

	public bool IfCanPut()
	{
		// Before SetInWater runs, outSeaNum is 0. Afterwards SetInWater sets outSeaNum and the
		// sorting order together, to 1 or 2.
		return !this.inWater && this.includes.Count < 1 && this.spriteRender.sortingOrder == this.outSeaNum;
	}

	public void CleanInclude()
	{
		this.includes = new Dictionary<string, int>();
	}

	private void OnTriggerEnter(Collider collider)
	{
		if ((collider.gameObject.name.Equals("waterEntity") || collider.gameObject.name.Equals("waterRealEntity") || collider.gameObject.name.Equals("fireCicleEntity") || collider.gameObject.name.Equals("dangerTrapEntity") || collider.gameObject.name.Equals("AnimalCatchEnity") || collider.gameObject.name.Equals("zhakaEntity")))
		{
			// Counts are kept per object name, so two overlapping colliders with the same name
			// give a count of 2 and need two exits before the name is removed.
			if (this.includes.ContainsKey(collider.name))
			{
				this.includes[collider.name]++;
			}
			else
			{
				this.includes[collider.name] = 1;
			}
			this.Check();
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		// Exit does not call Check, so the next repeating Check picks up the freed state.
		if ((collider.gameObject.name.Equals("waterEntity") || collider.gameObject.name.Equals("waterRealEntity") || collider.gameObject.name.Equals("fireCicleEntity") || collider.gameObject.name.Equals("dangerTrapEntity") || collider.gameObject.name.Equals("AnimalCatchEnity") || collider.gameObject.name.Equals("zhakaEntity")) && this.includes.ContainsKey(collider.name))
		{
			this.includes[collider.name]--;
			if (this.includes[collider.name] < 1)
			{
				this.includes.Remove(collider.name);
			}
		}
	}

	public void SetInWater(bool wat, bool outSea)
	{
		this.spriteRender = base.GetComponent<SpriteRenderer>();
		this.inWater = wat;
		this.inOutSea = outSea;
		this.outSeaNum = (outSea ? 2 : 1);
		this.spriteRender.sortingOrder = ((!outSea) ? 1 : 2);
		// Check runs before CleanInclude, so it still sees the earlier overlap counts.
		this.Check();
		this.CleanInclude();
	}

	private Dictionary<string, int> includes;

	private int outSeaNum;

	private SpriteRenderer spriteRender;

	private Sprite freeSprite;

	private bool isGreen;

	private bool alphaDown;

	private bool inWater;

	private bool inOutSea;
}
