using UnityEngine;

/// <summary>
/// Data needed to rebuild a placed object from its prefab at a position.
/// </summary>
public class PlaceParam
{
    public string wpTag;
    public float wpType;
    public string prefabName;
    public Vector3 pos;
    public float scale;
    public int status;
}
