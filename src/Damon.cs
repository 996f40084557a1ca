using UnityEngine;

/// <summary>
/// The player as the other scripts see it: its object's place, and the area of the island it is on.
/// </summary>
public class Damon : MonoBehaviour
{
    public static Damon instance;

    public bool isOnJishi;

    public bool isOnKuangshan;

    public bool isOnSname;

    /// <summary>
    /// The player faces left.
    /// </summary>
    public static bool isLeft;

    public static Vector3 position
    {
        get { return instance.transform.position; }
    }

    private void Awake()
    {
        instance = this;
    }
}
