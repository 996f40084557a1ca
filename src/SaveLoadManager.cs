using UnityEngine;

/// <summary>
/// Saves of the map's controller: the player's bag.
/// </summary>
public class SaveLoadManager : MonoBehaviour
{
    public void SaveBags()
    {
    }
}
