using UnityEngine;

/// <summary>
/// The level's map grid: the tile at each corner of the grid's cells.
/// </summary>
public class Map : MonoBehaviour
{
    public static Map instance;

    public GameObject[][] connerTiles;

    private void Awake()
    {
        instance = this;
    }
}
