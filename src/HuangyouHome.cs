/*
 * BaseHome subclass that holds a frog GameObject, the float frogGoneTime and the string
 * matchFrogName, and reacts through a trigger callback.
 */
using UnityEngine;

public class HuangyouHome : BaseHome
{
	public GameObject frog;

	private float frogGoneTime;

	private string matchFrogName;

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
