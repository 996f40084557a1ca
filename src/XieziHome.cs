/*
 * Declares a BaseHome subclass that holds a frog object, a timer and a name string, with empty
 * method bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class XieziHome : BaseHome {
	public GameObject frog;
	private float frogGoneTime;
	private string matchFrogName;

	private void Awake() {}

	private void FixedUpdate() {}

	private void OnTriggerEnter(Collider collider) {}
}
