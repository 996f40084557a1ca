using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The map places that the player has reached: slots of built places as "x_y", and the names
/// of the buildings visited.
/// </summary>
public class UnlockAllPlayer : MonoBehaviour
{
    public static UnlockAllPlayer instance;

    public Dictionary<string, bool> dituBuildMaps = new Dictionary<string, bool>();

    public List<string> visitedDituMaps = new List<string>();

    private void Awake()
    {
        instance = this;
    }
}
