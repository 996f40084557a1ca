using UnityEngine;

/// <summary>
/// The stage being played: order is its difficulty, 0 easy to 3 hard.
/// </summary>
public partial class StageManager : MonoBehaviour
{
    public static StageManager instance;

    public int order;

    private void Awake()
    {
        instance = this;
    }
}
