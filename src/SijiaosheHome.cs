/*
 * Extends BaseHome with an OnTriggerEnter handler, holding a frog GameObject plus a private timer
 * and a name string.
 */
using UnityEngine;

public class SijiaosheHome : BaseHome
{
	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	private void OnTriggerEnter(Collider collider)
	{
	}

	public SijiaosheHome()
	{
	}

	public GameObject frog;

	private float frogGoneTime;

	private string matchFrogName;
}
