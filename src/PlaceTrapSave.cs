using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The save of a trap: its place and scale, its day and bait, its state and what it caught.
/// </summary>
public class PlaceTrapSave : PlaceSave
{
    public int type;
    public string name;
    public float scale;
    public bool inSea;
    public Vector3 ltScale;
    public int startDay;
    public bool hasYouer;
    public bool isHide;
    public bool trapBroken;
    public bool putFinish;
    public Dictionary<Wuping, int> wupings;
}
