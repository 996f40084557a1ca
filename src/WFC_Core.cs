using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buildings that the level's map generator has placed.
/// </summary>
public class WFC_Core : MonoBehaviour
{
    public static WFC_Core instance;

    public List<Building> buildingsList = new List<Building>();

    private void Awake()
    {
        instance = this;
    }
}
