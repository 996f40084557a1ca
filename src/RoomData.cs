using UnityEngine;

/// <summary>
/// A room of the map: its rectangle on the ground (x, and z as the rect's y) and the object its
/// things stand under.
/// </summary>
public class RoomData
{
    public Rect rect;

    public Transform root;
}
