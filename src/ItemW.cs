using UnityEngine;

/// <summary>
/// An item's prefab data: the kind of agent it makes.
/// </summary>
public class ItemW : MonoBehaviour
{
    public int agentType;
}
