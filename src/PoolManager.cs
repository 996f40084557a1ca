using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

/// <summary>
/// The things of the level by their unique tag, and the spawn pools by name.
/// </summary>
public class PoolManager : MonoBehaviour
{
    public static PoolManager instance;

    public static SpawnPoolsDict Pools = new SpawnPoolsDict();

    public Dictionary<string, GameObject> nameTagToOb = new Dictionary<string, GameObject>();

    private void Awake()
    {
        instance = this;
    }
}
