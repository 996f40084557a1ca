using UnityEngine;

/// <summary>
/// A thing of the map: its name, tag, kind, place, the object that finds it and its image.
/// </summary>
public class MapWupingData
{
    public string name;

    public string tag;

    public int type;

    public Vector3 pos;

    public GameObject findObject;

    public Sprite forImage;
}
