using UnityEngine;

/// <summary>
/// The player's abilities; xieLv goes with each stat change shown.
/// </summary>
public class TinengManager : MonoBehaviour
{
    public static TinengManager instance;

    public float xieLv;

    private void Awake()
    {
        instance = this;
    }

    public float GetXieLv()
    {
        return this.xieLv;
    }
}
