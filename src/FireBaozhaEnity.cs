/*
 * Holds an explosion object, its audio source, a timer and a stop flag; its Awake, Start and
 * Update bodies are empty.
 */
using UnityEngine;

public class FireBaozhaEnity : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private float time;

	private bool isStop;

	public GameObject exploObj;

	public AudioSource baozhaAudio;
}
