using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's main save: the player's bag (PlayerDataManager's) and the camp boxes taken out.
/// </summary>
public partial class MainsManager
{
    public static MainsManager instance = new MainsManager();

    public MainSave mainSave = new MainSave();

    [Serializable]
    public partial class MainSave
    {
        public Dictionary<int, int> handThings
        {
            get { return PlayerDataManager.instance.handThings; }
        }

        public List<Vector3> isBoxOut = new List<Vector3>();
    }
}
