using UnityEngine;

/// <summary>
/// The areas of the level: the one the player is in and the nearest.
/// </summary>
public class AreaManager : MonoBehaviour
{
    public static AreaManager instance;

    public Area currentArea;

    public GameObject nearestArea;

    private void Awake()
    {
        instance = this;
    }
}
