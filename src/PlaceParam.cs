/*
 * A plain record for one placed prefab: its tag, prefab name, position, scale, status and a list
 * of WupiType kinds.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlaceParam
{
    public string wpTag;
    public float wpType;
    public string prefabName;
    public Vector3 pos;
    public float scale;
    public int status;
    /// <summary>
    /// Four ints named as x and z limits.
    /// </summary>
    public int xMin;
    public int xMax;
    public int zMin;
    public int zMax;
    public List<WupiType> prefabKinds;
    public WupiLevelType level;
    public int showFace;
    public string mergeData4;
    public string masterTag;
    public bool ifStackPrefab;
}
