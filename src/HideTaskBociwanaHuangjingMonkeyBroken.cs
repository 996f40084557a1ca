/*
 * Starts the TheStoneBroken coroutine each time a collider tagged "People" enters this trigger.
 */
using UnityEngine;

public partial class HideTaskBociwanaHuangjingMonkeyBroken : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("People"))
		{
			base.StartCoroutine(this.TheStoneBroken());
		}
	}

	public GameObject liehengObj;
}
