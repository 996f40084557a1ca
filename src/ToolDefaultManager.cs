/*
 * Switches on the default tools one at a time for other code to call through the instance. Each
 * method activates one tool object, except the high tool, which is turned on with its own Open
 * call.
 */
using UnityEngine;

public class ToolDefaultManager : MonoBehaviour
{
	public static ToolDefaultManager instance;

	
	public ToolDefaultStoneKnife knife;

	
	public ToolDefaultStoneAx ax;

	
	public ToolDefaultWadiqi wadiqi;

	
	public ToolDefaultHigh highTool;

	
	public ToolDefaultWorm worm;

	
	public ToolDefaultNeedle needle;

	private void Awake()
	{
		ToolDefaultManager.instance = this;
	}

	public void SetKnifeEnable()
	{
		this.knife.gameObject.SetActive(true);
	}

	public void SetAxEnable()
	{
		this.ax.gameObject.SetActive(true);
	}

	public void SetWadiqiEnable()
	{
		this.wadiqi.gameObject.SetActive(true);
	}

	public void SetHighToolEnable()
	{
		this.highTool.Open();
	}

	public void SetWormEnable()
	{
		this.worm.gameObject.SetActive(true);
	}

	public void SetBoneNeedleEnable()
	{
		this.needle.gameObject.SetActive(true);
	}
}
