using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's state as the pause and map read it, and its save.
/// </summary>
public partial class GameDataManager
{
    public static GameDataManager Instance
    {
        get { return instance; }
    }

    public static GameType GameType
    {
        get { return PlayerPrefs.GetString("setting_childMode", "0") == "1" ? GameType.ChildMode : GameType.Normal; }
    }

    /// <summary>
    /// The level being played.
    /// </summary>
    public int currentScene
    {
        get { return GameData.gameLevel; }
    }

    public int days
    {
        get { return GameManager.instance.dayCount; }
    }

    public bool isChildScene;

    public List<PlaceFood> placeFood = new List<PlaceFood>();

    /// <summary>
    /// The warnings the player has been given, by number.
    /// </summary>
    public bool[] ifGetWarningMsg = new bool[30];

    public bool ifOpenMachineDevil;

    public float waitingTime;

    public List<string> peopleDead = new List<string>();

    public bool isQuit;

    /// <summary>
    /// Writes the level's save (the level, its day and the bag's items) under the name (kept in
    /// PlayerPrefs, so a later run finds it) and reports it done to ExitManager.
    /// </summary>
    public void Backup(string name)
    {
        LevelSave save = new LevelSave { scene = this.currentScene, days = this.days, wupings = new List<Wuping>(Singleton<GameDate>.Instance.Bags.Keys) };
        PlayerPrefs.SetString(name + "_" + this.currentScene, JsonUtility.ToJson(save));
        PlayerPrefs.Save();
        ExitManager.instance.GetSaveProcess(100);
    }

    [Serializable]
    public class LevelSave
    {
        public int scene;

        public int days;

        public List<Wuping> wupings;
    }
}
