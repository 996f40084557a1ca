/*
 * Instantiates prefabs from Resources/Prefab and manages one persistent home-music object kept in
 * GameData.homeMusic.
 */
using System;
using UnityEngine;

public class PrefabUtil : MonoBehaviour
{
	public static GameObject ProducePrefab(string preName)
	{
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/" + preName));
	}

	/// <summary>
	/// Creates the object only when none exists; DontDestroyOnLoad keeps it across scene loads
	/// until DestroyHomeMusic runs.
	/// </summary>
	public static void CreateHomeMusic()
	{
		if (GameData.homeMusic == null)
		{
			GameData.homeMusic = UnityEngine.Object.Instantiate<GameObject>(Resources.Load("Prefab/HomeMusic") as GameObject, new Vector3(0f, 0f, 0f), Quaternion.identity);
			GameData.homeMusic.name = "HomeMusic";
			UnityEngine.Object.DontDestroyOnLoad(GameData.homeMusic);
		}
	}

	public static void CreatePolyAds()
	{
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame, but the reference is cleared at once.
	/// </summary>
	public static void DestroyHomeMusic()
	{
		if (GameData.homeMusic != null)
		{
			UnityEngine.Object.Destroy(GameData.homeMusic);
			GameData.homeMusic = null;
		}
	}
}
