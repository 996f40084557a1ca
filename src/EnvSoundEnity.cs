/*
 * Randomly varies an ambient AudioSource's volume: after a random wait between minTime and maxTime
 * it picks a new volume between minVol and maxVol. Update counts currentTime down and calls
 * ResetSound again at zero.
 */
using System;
using UnityEngine;

public class EnvSoundEnity : MonoBehaviour
{
	private void Awake()
	{
		this.audioSouce = base.gameObject.GetComponent<AudioSource>();
		this.isHailangSound = base.name.Equals("海浪");
		// When minTime is left at 0, the ranges come from the clip length. Clips of 4 s or less
		// get 2–4 s waits and 0.5–0.7 volume; longer clips get 8–12 s and 0.1–0.2.
		if (this.minTime == 0f)
		{
			this.minTime = (float)((this.audioSouce.clip.length <= 4f) ? 2 : 8);
			this.maxTime = (float)((this.audioSouce.clip.length <= 4f) ? 4 : 12);
			this.minVol = ((this.audioSouce.clip.length <= 4f) ? 0.5f : 0.1f);
			this.maxVol = ((this.audioSouce.clip.length <= 4f) ? 0.7f : 0.2f);
		}
		this.ResetSound();
	}

	private void Update()
	{
		this.currentTime -= Time.deltaTime;
		if (this.currentTime <= 0f)
		{
			this.ResetSound();
		}
	}

	private void ResetSound()
	{
		this.audioSouce.volume = UnityEngine.Random.Range(this.minVol, this.maxVol);
		this.currentTime = UnityEngine.Random.Range(this.minTime, this.maxTime);
	}

	private AudioSource audioSouce;

	private float currentTime;

	public float minTime;

	public float maxTime;

	public float minVol;

	public float maxVol;

	public bool ifDaySound;

	public bool isHailangSound;
}
