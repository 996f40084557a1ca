using System;
using UnityEngine;
using UnityEngine.UI;

public class GameBeforeEnity : MonoBehaviour
{
	private void Awake()
	{
		this.childImages = base.transform.GetComponentsInChildren<Image>();
		this.childTexts = base.transform.GetComponentsInChildren<Text>();
	}

	/// <summary>
	/// The phase: 0 fades out, 1 waits, 2 moves to 3, and 3 fades back in until the object is
	/// destroyed.
	/// </summary>
	private void Update()
	{
		// totalTime counts down; once it is out, the wait (1) moves on to 2.
		if (this.phase != 2 && this.totalTime > 0f)
		{
			this.totalTime -= Time.deltaTime;
		}
		else if (this.phase == 1)
		{
			this.phase = 2;
		}
		else if (this.phase == 2)
		{
			this.phase = 3;
		}
		if (this.phase == 0)
		{
			for (int i = 0; i < this.childImages.Length; i++)
			{
				if (this.childImages[i].color.a > 0f)
				{
					this.childImages[i].color = new Color(this.childImages[i].color.r, this.childImages[i].color.g, this.childImages[i].color.b, this.childImages[i].color.a - 0.01f);
				}
				else
				{
					this.doneCount++;
					// doneCount counts children already invisible each frame, so it keeps
					// growing; the test against the image count alone ends phase 0 once enough
					// have been counted.
					this.phase = ((this.doneCount >= this.childImages.Length) ? 1 : 0);
				}
			}
			for (int j = 0; j < this.childTexts.Length; j++)
			{
				if (this.childTexts[j].color.a > 0f)
				{
					this.childTexts[j].color = new Color(this.childTexts[j].color.r, this.childTexts[j].color.g, this.childTexts[j].color.b, this.childTexts[j].color.a - 0.01f);
				}
				else
				{
					this.doneCount++;
					this.phase = ((this.doneCount >= this.childImages.Length) ? 1 : 0);
				}
			}
		}
		else if (this.phase == 3)
		{
			for (int k = 0; k < this.childImages.Length; k++)
			{
				if (this.childImages[k].color.a < 1f)
				{
					this.childImages[k].color = new Color(this.childImages[k].color.r, this.childImages[k].color.g, this.childImages[k].color.b, this.childImages[k].color.a + 0.01f);
				}
				else
				{
					this.doneCount++;
				}
			}
			for (int l = 0; l < this.childTexts.Length; l++)
			{
				if (this.childTexts[l].color.a < 1f)
				{
					this.childTexts[l].color = new Color(this.childTexts[l].color.r, this.childTexts[l].color.g, this.childTexts[l].color.b, this.childTexts[l].color.a + 0.01f);
				}
				else
				{
					this.doneCount++;
				}
			}
			// doneCount keeps counting from phase 0, so the doubled child total is reached after
			// fully opaque children are counted again.
			if (this.doneCount >= (this.childImages.Length + this.childTexts.Length) * 2)
			{
				UIManagerDown2.instance.SetChangeAllEnd();
				this.EndMengban();
			}
		}
	}

	private void EndMengban()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private float totalTime;

	private Image[] childImages;

	private Text[] childTexts;

	private int phase;

	private int doneCount;
}
