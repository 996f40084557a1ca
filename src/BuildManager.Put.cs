using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Putting down a built trap: it stands beside the player (1 east of it, raised to y = z), ready to
/// put, until SurePutBuild puts it (when the trap allows) or CancelPutBuild takes it away and gives
/// the materials back.
/// </summary>
public partial class BuildManager
{
	public GameObject putButtons;

	private BaseWupi putting;

	private Dictionary<Wuping, int> puttingCailiao;

	private void StartPut(BuildThing bt)
	{
		Vector3 pos = GameManager.instance.door1.transform.position + new Vector3(1f, 0f, 0f);
		// Raised to y = z, where the trap's depth order keeps it.
		pos.y = pos.z;
		this.putting = LevelScene.Trap(bt.GetLogicWuping(), pos);
		this.puttingCailiao = this.buildInfo.needCailiao;
		this.putting.isBuilding = true;
		this.putting.ReadyToPut();
		this.putButtons.SetActive(true);
	}

	public void SurePutBuild()
	{
		if (!this.putting.CheckIfCanPut())
		{
			GameUI.instance.ShowSpeakSelfFor("BUILD_CAN_NOT_PUT", 1f);
			return;
		}
		this.putting.SureToPut();
		this.putting.FinishToBuild();
		this.putting.isBuilding = false;
		this.putting = null;
		this.putButtons.SetActive(false);
		ActionManager.instance.BuildFinished();
	}

	public void CancelPutBuild()
	{
		this.putting.NotToPut();
		Object.Destroy(this.putting.gameObject);
		this.putting = null;
		foreach (KeyValuePair<Wuping, int> cailiao in this.puttingCailiao)
		{
			Singleton<GameDate>.Instance.changeBag(cailiao.Key, cailiao.Value);
		}
		this.putButtons.SetActive(false);
	}
}
