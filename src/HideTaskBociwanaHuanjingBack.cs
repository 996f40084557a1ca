/*
 * Calls StartShake(1, 0.6) on the current character control when a "People" collider enters this
 * trigger.
 */
using UnityEngine;

public class HideTaskBociwanaHuanjingBack : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("People"))
		{
			Singleton<GameIn>.Instance.peopleNowControl.StartShake(1, 0.6f);
		}
	}
}
