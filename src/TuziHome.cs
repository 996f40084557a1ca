/*
 * Strips "_Yellow" from the GameObject name. While the linked frog is active and its isBack is
 * false, it times the absence and sets the frog's isWeak after more than 6 s. When isBack is true,
 * it clears isWeak. If the name is "tuzi", a Player-tagged collider entering also clears isWeak
 * and resets the timer.
 */
using UnityEngine;

public class TuziHome : BaseHome
{
	public GameObject frog;
	
	private float frogGoneTime = 0;
	
	private string matchFrogName = "";

	private void Awake()
	{
		matchFrogName = this.gameObject.name;

		if (matchFrogName.Contains("_Yellow"))
		{
			matchFrogName = matchFrogName.Replace("_Yellow", "");
		}
	}
	

	void FixedUpdate()
	{
		if (frog != null)
		{
			if (frog.activeSelf == true)
			{
				FrogAI frogAI = frog.GetComponent<FrogAI>();
				if (frogAI.isBack == false)
				{
					frogGoneTime += Time.deltaTime;
					// The count restarts after each trigger, so isWeak is set again roughly every
					// 6 s while the frog stays away.
					if (frogGoneTime > 6)
					{
						frogAI.isWeak = true;

						frogGoneTime = 0;
					}
				}
				else
				{
					// This clears isWeak but leaves frogGoneTime unchanged, so time counted before
					// the return still carries over.
					frogAI.isWeak = false;
				}
			}
		}
	}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == Tags.Player)
		{
			if (matchFrogName == "tuzi")
			{
				if (frog != null)
				{
					FrogAI frogAI = frog.GetComponent<FrogAI>();
					if (frogAI != null)
					{
						frogAI.isWeak = false;
						frogGoneTime = 0;
					}
				}
			}
		}
	}
}
