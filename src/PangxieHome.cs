/*
 * A BaseHome subclass holding a pangxie object, a float timer and a name string, hooked into
 * Unity's Awake, FixedUpdate and trigger-enter callbacks.
 */
using UnityEngine;

public class PangxieHome : BaseHome
{
	public GameObject pangxie;

	private float frogGoneTime;

	private string matchPangxieName;

	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
	}
}
