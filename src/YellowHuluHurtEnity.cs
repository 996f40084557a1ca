/*
 * Calls TryDoing on the linked yellow gourd when a "People" collider enters while bodyState is not
 * 2.
 */
using UnityEngine;

public class YellowHuluHurtEnity : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("People") && Singleton<GameIn>.Instance.peopleNowControl.bodyState != 2)
		{
			this.hulu.TryDoing();
		}
	}

	public YellowHulu hulu;
}
