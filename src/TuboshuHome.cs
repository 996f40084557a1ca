/*
 * Strips "_Yellow" from the GameObject name. While the linked frog is active and its isBack is
 * false, it counts seconds and sets the frog's isWeak after more than 6 s. When isBack is true, it
 * clears isWeak. If the name is "tuboshu", a Player-tagged collider entering clears isWeak and
 * resets the count.
 */
using UnityEngine;

public class TuboshuHome : BaseHome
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
					// For example, at 0.02 s per step, isWeak is set on about the 301st step, and
					// then the count restarts from 0.
					if (frogGoneTime > 6)
					{
						frogAI.isWeak = true;

						frogGoneTime = 0;
					}
				}
				else
				{
					// This does not reset frogGoneTime, so an earlier partial count resumes when
					// isBack turns false again.
					frogAI.isWeak = false;
				}
			}
		}
	}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == Tags.Player)
		{
			if (matchFrogName == "tuboshu")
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
