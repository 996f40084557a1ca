/*
 * Runs the rain, snow and rain sound. A positive time means rain is on. ChangeWeather advances
 * time while level is positive, brings rain emitters in one per second and moves the sound volume.
 * CheckShowWeather then picks what is visible from the scene, the player's position and time, and
 * sets the target volume. The public methods set time, level and nextLevel from save data, quests
 * and training, and write the matching save keys.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using UnityEngine;

public class WeatherManager : MonoBehaviour
{
	public static WeatherManager instance;

	/// <summary>
	/// Time only advances while this is positive.
	/// </summary>
	public float level;

	public float nextLevel;

	public GameObject rainObj;

	public GameObject rainFlower;

	public ParticleSystem[] rains;

	public ParticleSystem[] rainFlowers;

	public GameObject snowObj;

	public ParticleSystem snowParticle;

	private ParticleSystem.EmissionModule emiss;

	private float snowRate;

	/// <summary>
	/// Seconds of rain so far. Any positive value counts as raining, and exactly 0 stops the
	/// emitters.
	/// </summary>
	public float time;

	private AudioSource audioSouce;

	private float targetVol;

	private float volChangeTime;

	/// <summary>
	/// SetRainProperty overwrites up to its five entries.
	/// </summary>
	private float[] rainPropity = new float[]
	{
		1f,
		1.25f,
		1.5f,
		1.75f,
		1f
	};

	private int yujiDay = -1;

	private bool hasSpeakYuji;

	private bool hasSpeakEndYuji;

	private void Awake()
	{
		WeatherManager.instance = this;
		this.audioSouce = base.GetComponent<AudioSource>();
	}

	private void Start()
	{
		this.emiss = this.snowParticle.emission;
		// Keeps the starting snow rate so that CheckShowWeather can restore it after StopSnow sets
		// it to zero.
		this.snowRate = this.emiss.rateOverDistance;
	}

	private void Update()
	{
		this.ChangeWeather();
		this.CheckShowWeather();
	}

	private void ChangeWeather()
	{
		if (this.level > 0f)
		{
			this.time += Time.deltaTime;
			// Emitter i gets full speed (25 for rain, 50 for splashes) and emission once time
			// reaches i seconds. With four emitters, the last joins at 3 s. rainFlowers is read at
			// the same index, so it needs at least as many entries as rains.
			for (int i = 0; i < this.rains.Length; i++)
			{
				if ((float)i <= this.time)
				{
					if (!this.rains[i].gameObject.activeSelf)
					{
						this.rains[i].gameObject.SetActive(true);
						this.rainFlowers[i].gameObject.SetActive(true);
					}
					this.rains[i].startSpeed = 25f;
					this.rainFlowers[i].startSpeed = 50f;
					this.rains[i].enableEmission = true;
					this.rainFlowers[i].enableEmission = true;
				}
				else if ((float)i - 0.2f <= this.time)
				{
					this.rains[i].startSpeed = (this.time - (float)i) * 100f;
					this.rainFlowers[i].startSpeed = (this.time - (float)i) * 200f;
				}
				else
				{
					this.rains[i].startSpeed = 0f;
					this.rainFlowers[i].startSpeed = 0f;
				}
			}
		}
		if (this.time > 0f)
		{
			if (!this.audioSouce.isPlaying && App.GetGameManager<SoundManager>().IsSoundEnabled)
			{
				this.audioSouce.Play();
			}
			// volChangeTime is only ever decremented in this class. From its starting 0 it is
			// never positive, so a differing volume is set straight to targetVol.
			this.volChangeTime -= Time.deltaTime;
			if (this.targetVol != this.audioSouce.volume)
			{
				if (this.volChangeTime <= 0f)
				{
					this.audioSouce.volume = this.targetVol;
				}
				else
				{
					this.audioSouce.volume += (this.targetVol - this.audioSouce.volume) * Time.deltaTime / this.volChangeTime;
				}
			}
		}
		else if (this.audioSouce.volume > 0f)
		{
			// With no rain, the volume falls by deltaTime/5 each frame, so it fades from 1 to
			// silence in 5 s and then stops.
			this.audioSouce.volume -= Time.deltaTime / 5f;
			if (this.audioSouce.volume <= 0f)
			{
				this.audioSouce.volume = 0f;
				this.audioSouce.Stop();
			}
		}
	}

	private IEnumerator WaitStopSnow()
	{
		yield return new WaitForSeconds(5f);
		this.StopSnow();
		yield break;
	}

	private bool YoumingInSnowZone()
	{
		Vector3 playerPos = Damon.instance.transform.position;
		Vector3 snowPos = this.snowObj.transform.position;
		// Counts as in the snow zone only in the level scene, within 300 units vertically and 450
		// horizontally of snowObj, and not past the area limits.
		if (Math.Abs(playerPos.y - snowPos.y) > 300f)
		{
			return false;
		}
		if (Damon.instance.isOnJishi && playerPos.x > -700f)
		{
			return false;
		}
		if (Damon.instance.isOnKuangshan && playerPos.x > 600f)
		{
			return false;
		}
		if (Damon.instance.isOnSname && playerPos.x > 1600f)
		{
			return false;
		}
		if (!Application.loadedLevelName.StartsWith("GameScene"))
		{
			return false;
		}
		if (Math.Abs(playerPos.x - snowPos.x) < 450f)
		{
			return true;
		}
		return false;
	}

	private void StopSnow()
	{
		this.emiss.rateOverDistance = 0f;
		this.snowParticle.gameObject.SetActive(false);
		this.snowObj.SetActive(false);
	}

	private void StopRain()
	{
		for (int i = 0; i < this.rains.Length; i++)
		{
			this.rains[i].enableEmission = false;
			this.rainFlowers[i].enableEmission = false;
		}
	}

	private void CheckShowWeather()
	{
		// Outside the level scene, or with Damon.position[0] above 4000, rain and snow are forced
		// off every frame.
		if (!Application.loadedLevelName.StartsWith("GameScene"))
		{
			this.snowObj.SetActive(false);
			this.rainObj.SetActive(false);
			this.StopRain();
			this.StopSnow();
		}
		else if (Damon.position[0] > 4000f)
		{
			this.rainObj.SetActive(false);
			this.snowObj.SetActive(false);
			this.StopRain();
			this.StopSnow();
		}
		else if (this.time > 0f)
		{
			float z = Damon.instance.transform.position.z;
			// Below z 5, rain shows, and snow joins once rain has run over 3 s. Otherwise rain
			// shows only strictly between z 5 and 26. At z exactly 5, both branches leave rain
			// off.
			if (z < 5f)
			{
				this.rainObj.SetActive(true);
				// Snow stopped earlier gets its particles and their rate back.
				if (this.time > 3f && !this.snowParticle.gameObject.activeSelf)
				{
					this.snowParticle.gameObject.SetActive(true);
					this.emiss.rateOverDistance = this.snowRate;
				}
				this.snowObj.SetActive(this.time > 3f);
				// Set once, when day 19 or later is reached with youmingDead under 7 and the
				// player in the snow zone.
				if (this.time > 3f && GameManager.instance.dayCount >= 19 && Level.youmingDead < 7 && this.YoumingInSnowZone() && !this.hasSpeakYuji)
				{
					this.hasSpeakYuji = true;
				}
			}
			else
			{
				this.rainObj.SetActive(z > 5f && z < 26f);
				this.snowObj.SetActive(false);
				// After that flag is set, the first frame outside the z < 5 branch stops the snow
				// and checks the achievement, once.
				if (Level.youmingDead < 7 && this.hasSpeakYuji && !this.hasSpeakEndYuji)
				{
					this.hasSpeakEndYuji = true;
					this.StopSnow();
					AchievementManager.instance.JudgeAchievement(AchievementType.youyushu);
				}
			}
			this.targetVol = 1f;
		}
		else
		{
			this.snowObj.SetActive(false);
			this.rainObj.SetActive(false);
			this.targetVol = 0f;
		}
		// Exactly zero also stops the emitters here, after any branch above.
		if (this.time == 0f)
		{
			this.StopRain();
			this.StopSnow();
		}
	}

	public void SetRainProperty(float[] pro, int yuji)
	{
		// Copies only as many values as both arrays hold; the rest are ignored.
		for (int i = 0; i < pro.Length && i < this.rainPropity.Length; i++)
		{
			this.rainPropity[i] = pro[i];
		}
		this.yujiDay = yuji;
	}

	public void ReloadSaveData(float lvl, float nextLvl, float tm)
	{
		this.level = lvl;
		this.nextLevel = nextLvl;
		this.time = tm;
		// Every reload counts as quest progress for "Q11".
		QuestManager.AddTaskProcess("Q11");
	}

	/// <summary>
	/// Does nothing once a next level is set. Setting time to 0.0001 makes it positive, so rain
	/// counts as started.
	/// </summary>
	public void HelpOldManTaskToRain()
	{
		if (this.nextLevel > 0f)
		{
			return;
		}
		this.time = 0.0001f;
		this.nextLevel = 1000f;
		UIBoardTalker.instance.ShowWord("600011");
		SaveDataManager.SetFloat(SaveDataKeys.RainNextLevel, this.nextLevel);
		QuestManager.AddTaskProcess("Q11");
	}

	public void TrainStopRain()
	{
		// Zeroing time makes the next CheckShowWeather stop the emitters and set the target volume
		// to 0.
		this.time = 0f;
		this.level = 0f;
		this.nextLevel = 0f;
		SaveDataManager.SetInt(SaveDataKeys.TodoWaterCult, 1);
		SaveDataManager.DeleteFloat(SaveDataKeys.RainNextLevel);
	}

	/// <summary>
	/// Starts rain like HelpOldManTaskToRain, but without the nextLevel check or quest progress.
	/// </summary>
	public void TrainStartRain()
	{
		this.time = 0.0001f;
		this.nextLevel = 1000f;
		UIBoardTalker.instance.ShowWord("500033");
		SaveDataManager.SetFloat(SaveDataKeys.RainNextLevel, this.nextLevel);
	}
}
