using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The camp's saved guards: each guard with the places of his things.
/// </summary>
public class SysSaveData
{
    public List<KeyValuePair<Human, Dictionary<string, Vector3>>> garridis = new List<KeyValuePair<Human, Dictionary<string, Vector3>>>();
}
