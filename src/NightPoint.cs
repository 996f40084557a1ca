/*
 * Awake finds the object tagged MainCamera and the main camera, and SetRightPosition places this
 * object at a fixed local offset.
 */
using UnityEngine;

public class NightPoint : MonoBehaviour
{
	private void Awake()
	{
		this.target = GameObject.FindGameObjectWithTag("MainCamera").transform;
		this.mainCamera = Camera.main.transform;
	}

	private void FixedUpdate()
	{
	}

	public void SetRightPosition()
	{
		base.transform.localPosition = new Vector3(-0.52f, -0.33f, -500f);
	}

	public Transform target;

	private Transform mainCamera;
}
