using UnityEngine;

public class HideTaskBociwanaHuanjingBack : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		bool flag = collider.CompareTag("People");
		if (flag)
		{
			// Shakes the player each time they enter this zone.
			Singleton<GameIn>.Instance.peopleNowControl.StartShake(1, 0.6f);
		}
	}
}
