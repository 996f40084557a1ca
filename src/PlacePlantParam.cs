/*
 * A plain record of one placed plant: Wuping values for the plant and its last watering, its
 * position and scale, and several integer day counters.
 */
using UnityEngine;

public class PlacePlantParam
{
    public string wpTag;
    public float wpType;
    public Wuping plantName;
    public string prefabName;
    public Vector3 pos;
    public float scale;
    public int status;
    public int isDead;
    public int plantState;
    public Wuping lastPlantWater;
    public int pickNum;
    public int serviceDay;
    public int nextLevelDay;
    public int healthDay;
    public int waterDay;
    public int wormComeCd;
    public int needWaterCd;
    public int putShitCd;
}
