using UnityEngine;

/// <summary>
/// A thing the map spawned: its object.
/// </summary>
public interface IMapEntity
{
    GameObject node { get; }
}
