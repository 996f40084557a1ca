/*
 * Receives trigger enter and exit events and takes no action on them.
 */
using UnityEngine;

public class DangerTrapWarmingEnity : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}
}
