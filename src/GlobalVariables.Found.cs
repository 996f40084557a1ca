using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the hidden things read: the player's equipment by id, the hidden things found (by thing
/// id, the item they gave), the level's summary, the player's object and the dialog.
/// </summary>
public partial class GlobalVariables
{
    public static GlobalVariables Instance
    {
        get { return instance; }
    }

    public Dictionary<int, int> equipDict = new Dictionary<int, int>();

    public Dictionary<int, int> hasFoundHideThingDict = new Dictionary<int, int>();

    public LevelUpSummary LevelUpSummary = new LevelUpSummary();

    public DialogManage dialogManage = new DialogManage();

    public GameObject playerGameObject
    {
        get { return GameManager.instance.door1; }
    }
}
