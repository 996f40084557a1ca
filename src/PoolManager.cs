using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The things of the level by their unique tag.
/// </summary>
public class PoolManager : MonoBehaviour
{
    public static PoolManager instance;

    public Dictionary<string, GameObject> nameTagToOb = new Dictionary<string, GameObject>();

    private void Awake()
    {
        instance = this;
    }
}
