/*
 * Strips "_Yellow" from the GameObject name. If the result is "songshu", a Player-tagged collider
 * entering clears isWeak on the linked frog's FrogAI and resets frogGoneTime.
 */
using UnityEngine;

public class SongshuHome : BaseHome
{
	public GameObject frog;
	
	private float frogGoneTime = 0;
	
	private string matchFrogName = "";

	private void Awake()
	{
		// For example, "songshu_Yellow" becomes "songshu".
		matchFrogName = this.gameObject.name;

		if (matchFrogName.Contains("_Yellow"))
		{
			matchFrogName = matchFrogName.Replace("_Yellow", "");
		}
	}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == Tags.Player)
		{
			if (matchFrogName == "songshu")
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
