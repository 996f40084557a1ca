/*
 * Plays one of three start clips through the AudioSource found in Awake. Each method loads the
 * clip's audio data first, and PlayOneShot lets clips overlap.
 */
using UnityEngine;

public class Other2DSound : MonoBehaviour
{
	private void Awake()
	{
		this.audioSouce = base.GetComponent<AudioSource>();
	}

	public void PlayWolfStart()
	{
		this.wolfBegin.LoadAudioData();
		this.audioSouce.PlayOneShot(this.wolfBegin);
	}

	public void PlayLiegouStart()
	{
		this.liegouBegin.LoadAudioData();
		this.audioSouce.PlayOneShot(this.liegouBegin);
	}

	public void PlayBearStart()
	{
		this.bearBegin.LoadAudioData();
		this.audioSouce.PlayOneShot(this.bearBegin);
	}

	private AudioSource audioSouce;

	public AudioClip wolfBegin;

	public AudioClip liegouBegin;

	public AudioClip bearBegin;
}
