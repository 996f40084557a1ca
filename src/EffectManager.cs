using UnityEngine;

/// <summary>
/// The level's effects.
/// </summary>
public class EffectManager : MonoBehaviour
{
	public static EffectManager instance;

	private void Awake()
	{
		EffectManager.instance = this;
	}

	/// <summary>
	/// A burst of gold at the place for the time given: art only.
	/// </summary>
	public void ShowGoldBoom(Vector3 pos, float rate)
	{
	}
}
