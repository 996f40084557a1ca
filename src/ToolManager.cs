/*
 * Selects the active tool by id, from 0 to 4. Switch sets the rendering layer and joystick icon,
 * and shows or hides the torch, bow, stone, zuzi, baozhu and fish tools. It also reparents the
 * "ToolPools" pool. SwitchHuoba moves the fire level through MoleMole.FireCtrl separately. Awake
 * calls Switch(0), so LayerManager, JoyStickCtrl, the "ToolPools" pool and the FireCtrl instance
 * must already exist by then.
 */
using Il2CppDummyDll;
using PathologicalGames;
using UnityEngine;

public class ToolManager : MonoBehaviour
{
	public static ToolManager instance;

	/// <summary>
	/// -1 until the first valid Switch; Awake sets it to 0.
	/// </summary>
	public int toolId = -1;

	public ToolHuoba toolHuoba;

	public ToolStone toolStone;

	public ToolZuzi toolZuzi;

	public ToolGong toolGong;

	
	public ToolBaozhu toolBaozhu;

	
	public ToolFish toolFish;

	private void Awake()
	{
		ToolManager.instance = this;
		this.Switch(0);
	}

	private void Start()
	{
	}

	public void SwitchHuoba(int id)
	{
		// Ids other than 0 to 2 change nothing but are still logged.
		switch (id)
		{
		case 0:
			// Putting the torch away drops fire level 5 to 4 before hiding the bow and stone.
			this.LowerHuoba();
			this.toolGong.Hide();
			this.toolStone.ifShow = false;
			this.toolHuoba.SwitchHuoBa(false);
			break;
		case 1:
			MoleMole.FireCtrl.instance.Switch(5);
			this.toolGong.Show();
			this.toolStone.ifShow = true;
			this.toolHuoba.SwitchHuoBa(true);
			break;
		case 2:
			MoleMole.FireCtrl.instance.Switch(6);
			this.toolGong.Show();
			this.toolStone.ifShow = true;
			break;
		}
		Debugger.Log("huoba:" + id, "huoba++++++");
	}

	public bool CheckIfCanGetBaozhu()
	{
		return this.toolBaozhu.ifCanGet;
	}

	public void Switch(int id)
	{
		// Out-of-range ids return early and leave toolId as it was.
		if (id < 0 || id > 4)
		{
			return;
		}
		this.toolId = id;
		switch (id)
		{
		case 0:
			if (this.toolFish != null)
			{
				this.toolFish.Hide();
			}
			LayerManager.instance.Change2ThrowLayer();
			this.LowerHuoba();
			this.toolHuoba.Hide(false);
			this.toolZuzi.Hide();
			this.toolGong.Hide();
			this.toolStone.ifShow = false;
			JoyStickCtrl.instance.ResetToolIcon(ToolIconType.shoushi);
			this.toolBaozhu.ifShow = false;
			PoolManager.Pools["ToolPools"].transform.parent = base.transform;
			PoolManager.Pools["ToolPools"].transform.localPosition = Vector3.zero;
			break;
		case 1:
			if (this.toolFish != null)
			{
				this.toolFish.Hide();
			}
			LayerManager.instance.Change2ThrowLayer();
			JoyStickCtrl.instance.ResetToolIcon(ToolIconType.huoba);
			// Only level 4 is raised to 5; other levels are left alone.
			if (MoleMole.FireCtrl.instance.huoBaLv == 4)
			{
				MoleMole.FireCtrl.instance.huoBaLv = 5;
				MoleMole.FireCtrl.instance.Switch(5);
			}
			this.toolGong.Hide();
			this.toolStone.ifShow = true;
			this.toolHuoba.ifShow = true;
			this.toolZuzi.Hide();
			// Every switch to tool 1 asks the achievement check again.
			AchievementManager.instance.JudgeAchievement(AchievementType.shoushiancachenggong);
			this.toolBaozhu.ifShow = false;
			PoolManager.Pools["ToolPools"].transform.parent = base.transform;
			PoolManager.Pools["ToolPools"].transform.localPosition = Vector3.zero;
			break;
		case 2:
			if (this.toolFish != null)
			{
				this.toolFish.Hide();
			}
			LayerManager.instance.Change2ThrowLayer();
			this.LowerHuoba();
			this.toolHuoba.Hide(false);
			this.toolZuzi.Hide();
			this.toolGong.Show();
			this.toolStone.ifShow = true;
			JoyStickCtrl.instance.ResetToolIcon(ToolIconType.gong);
			this.toolBaozhu.ifShow = false;
			PoolManager.Pools["ToolPools"].transform.parent = base.transform;
			PoolManager.Pools["ToolPools"].transform.localPosition = Vector3.zero;
			break;
		case 3:
			if (this.toolFish != null)
			{
				this.toolFish.Hide();
			}
			LayerManager.instance.ChangeNormalLayer();
			JoyStickCtrl.instance.ResetToolIcon(ToolIconType.zuzi);
			this.toolHuoba.Hide(false);
			this.toolGong.Hide();
			this.toolStone.ifShow = false;
			this.toolBaozhu.ifShow = false;
			PoolManager.Pools["ToolPools"].transform.parent = base.transform;
			PoolManager.Pools["ToolPools"].transform.localPosition = Vector3.zero;
			break;
		case 4:
			if (this.toolFish != null)
			{
				this.toolFish.Show();
			}
			LayerManager.instance.Change2ThrowLayer();
			JoyStickCtrl.instance.ResetToolIcon(ToolIconType.baozhu);
			this.toolHuoba.Hide(false);
			this.toolGong.Hide();
			this.toolStone.ifShow = false;
			this.toolBaozhu.ifShow = false;
			// Only tool 4 parents the pool under the player, so pooled tools follow the player.
			// Every other case parents it under this manager at local zero.
			PoolManager.Pools["ToolPools"].transform.parent = Damon.instance.transform;
			PoolManager.Pools["ToolPools"].transform.localPosition = Vector3.zero;
			// StartShow runs after the pool is reparented and zeroed.
			this.toolBaozhu.StartShow();
			break;
		}
		if (id == 1)
		{
			// The saved FireAllCount is read again at each loop test, and ifShowHuoba(true) is
			// called that many times.
			for (int i = 0; i < SaveDataManager.GetInt(SaveDataKeys.FireAllCount, 0); i++)
			{
				this.ifShowHuoba(true);
			}
		}
		else
		{
			this.ifShowHuoba(false);
		}
	}

	/// <summary>
	/// Putting the torch away lowers its fire from 5 back to 4.
	/// </summary>
	private void LowerHuoba()
	{
		if (MoleMole.FireCtrl.instance.huoBaLv == 5)
		{
			MoleMole.FireCtrl.instance.huoBaLv = 4;
			MoleMole.FireCtrl.instance.Switch(4);
		}
	}

	public void ifShowHuoba(bool show)
	{
	}

	public int GetToolId()
	{
		return this.toolId;
	}

	/// <summary>
	/// This and the three methods below forward straight to toolHuoba.
	/// </summary>
	public void GetHuobaStart()
	{
		this.toolHuoba.GetHuobaStart();
	}

	public void ResetHuobaTime()
	{
		this.toolHuoba.ResetHuobaTime();
	}

	public void BuildNewFire()
	{
		this.toolHuoba.BuildNewFire();
	}

	public void FastPlayHuoba(float leftTime)
	{
		this.toolHuoba.FastPlayHuoba(leftTime);
	}
}
