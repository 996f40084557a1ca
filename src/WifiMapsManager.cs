using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The map points that the level's wifi has unlocked, as "x_y".
/// </summary>
public class WifiMapsManager : MonoBehaviour
{
    public static WifiMapsManager instance;

    public List<string> unlockPoint = new List<string>();

    private void Awake()
    {
        instance = this;
    }
}
