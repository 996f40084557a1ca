/*
 * Plain data for one change, with positions held as Unity Vector3 values.
 */
using UnityEngine;

public class PlaceChange
{
    public float wpType;
    public int beChangeDay;
    public int beRelifeNextDay;
    public Vector3 newPos;
    public int status;
    public float type;
    public string tag;
    public Vector3[] poss;
}
