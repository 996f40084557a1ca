using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A building of the level's map: its kind, the grid slots it stands on and its fork point.
/// </summary>
public class Building : MonoBehaviour
{
    public string buildingType;

    public List<(int, int)> houseSlots = new List<(int, int)>();

    public Vector2 fork_point;
}
