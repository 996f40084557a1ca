using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's clock and the player's items as amounts: the day (GameManager's), the hour, and an
/// item of the bag by id.
/// </summary>
public class GameSysManager
{
    public static GameSysManager instance = new GameSysManager();

    /// <summary>
    /// How long the ads have been spawning, in seconds.
    /// </summary>
    public long adSpawnTime;

    public SysSaveData saveData = new SysSaveData();

    public long day
    {
        get { return GameManager.instance.dayCount; }
    }

    public int gameHour
    {
        get { return RunTimeBack.timeData; }
    }

    public int nowTime
    {
        get { return GameManager.instance.dayCount; }
    }

    public MyItem GetMyItem(int id)
    {
        return new MyItem(id);
    }

    public SysSaveData GetSaveData()
    {
        return this.saveData;
    }
}
