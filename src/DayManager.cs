/*
 * Holds day-and-night state behind the static instance field: the float fields dayTime,
 * bangwanTime and nightTime, the current type and time, night layers and points kept in
 * dictionaries keyed by string, and a map camera. Every method body is empty or returns a fixed
 * value, so calling any of them changes none of these fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DayManager : MonoBehaviour
{
	public static DayManager instance;
	public GameObject nightObj;
	public Transform layParent;
	public Transform pointParent;
	private Dictionary<string, GameObject> maskNightLayers;
	private Dictionary<string, GameObject> points;
	private float dayTime;
	private float bangwanTime;
	private float nightTime;
	public int currentType;
	public float currentTime;
	public SpriteRenderer backSprite;
	private float changeNightTime;
	private float leftTime;
	private float timeChange;
	public GameObject mapCamera;
	public Camera mapCameraObj;
	private float nightAlpha;

	private void Awake()
	{
	}

	private void Update()
	{
	}

	public void TellChangeWeather()
	{
	}

	public void BuildFirePoint(Transform fire, string nameTag)
	{
	}

	public void ChangeFireScale(string nameTag, float scal)
	{
	}

	public void RemoveFirePoint(string nameTag)
	{
	}

	public void BuildPeopleFirePoint(Transform people, string nameTag, bool ifBig)
	{
	}

	public void ChangePeopleFireScale(string nameTag, bool ifBig)
	{
	}

	public void RemovePeopleFirePoint(string nameTag)
	{
	}

	private void LightFirePoint(string nameTag)
	{
	}

	/// <summary>
	/// Returns false whatever currentType or currentTime hold, so any check on night never passes.
	/// </summary>
	public bool IfNight()
	{
		return false;
	}

	public void ReloadSaveData(int type, float tm)
	{
	}

	/// <summary>
	/// Returns 0 whatever the current type or time is.
	/// </summary>
	public float GetLeftNightTime()
	{
		return 0f;
	}

	public void FastPlayDayTime(float leftTime)
	{
	}

	public void TrainSetBangwan()
	{
	}

	public void TrainSetNight()
	{
	}

	public void TrainSetDay()
	{
	}

	private void SetLittleMapShow()
	{
	}

	private void SetLittleMapHidden()
	{
	}

	public void RunMapCamera()
	{
	}

	private IEnumerator DisableMapCamera()
	{
		return null;
	}

	public void SetCameraColor(Color col)
	{
	}

	public void SetDayTimeValue(float[] vals)
	{
	}

	/// <summary>
	/// Returns false in every state, the same as IfNight.
	/// </summary>
	public bool IfGhostShow()
	{
		return false;
	}
}
