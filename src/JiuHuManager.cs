using UnityEngine;

/// <summary>
/// The rescues of the level: where the last one stopped, and whether one is under way.
/// </summary>
public class JiuHuManager : MonoBehaviour
{
    public static JiuHuManager instance;

    public int whereStop;

    public bool haveActiveJiuHu;

    private void Awake()
    {
        instance = this;
    }
}
