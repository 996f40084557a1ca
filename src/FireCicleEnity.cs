/*
 * Forwards contacts to the FireControler on the parent. Entry of an object named Cube, Phone,
 * Computer or Television calls StartBaozha, and the exit of Cube or Phone calls StopBaozha.
 * EnterFireCircle calls StartBaozha without any collider. Every path first checks that the parent
 * and its FireControler exist.
 */
using System;
using UnityEngine;

public class FireCicleEnity : MonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if ((collider.gameObject.name.Equals("Cube") || collider.gameObject.name.Equals("Phone") || collider.gameObject.name.Equals("Computer") || collider.gameObject.name.Equals("Television")) && base.transform.parent != null && base.transform.parent.GetComponent<FireControler>() != null)
		{
			base.transform.parent.GetComponent<FireControler>().StartBaozha();
		}
	}

	public void EnterFireCircle()
	{
		if (base.transform.parent != null && base.transform.parent.GetComponent<FireControler>() != null)
		{
			base.transform.parent.GetComponent<FireControler>().StartBaozha();
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		// Only two of the four starting names stop it here, so a Computer or Television leaving
		// does not call StopBaozha.
		if ((collider.gameObject.name.Equals("Cube") || collider.gameObject.name.Equals("Phone")) && base.transform.parent != null && base.transform.parent.GetComponent<FireControler>() != null)
		{
			base.transform.parent.GetComponent<FireControler>().StopBaozha();
		}
	}
}
