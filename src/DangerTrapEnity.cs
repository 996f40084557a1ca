/*
 * When an object named collideEntity enters this trigger, calls SetDangerTrapOver(false) on the
 * linked DangerTrapWupi.
 */
using System;
using UnityEngine;

public class DangerTrapEnity : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.name.Equals("collideEntity"))
		{
			this.dangerTrap.SetDangerTrapOver(false);
		}
	}

	public DangerTrapWupi dangerTrap;
}
