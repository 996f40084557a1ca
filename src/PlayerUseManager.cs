using UnityEngine;

/// <summary>
/// The news dots on the HUD's dialog buttons, one for each DialogType.
/// </summary>
public class PlayerUseManager : MonoBehaviour
{
	public static PlayerUseManager instance;

	public GameObject[] newsReds;

	private void Awake()
	{
		PlayerUseManager.instance = this;
	}

	public void setNewsRedEnable(DialogType type, bool enable)
	{
		this.newsReds[(int)type].SetActive(enable);
	}
}
