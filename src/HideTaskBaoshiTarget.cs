using UnityEngine;

/// <summary>
/// Where the seven gems fly: the first point, and the point of each gem's end.
/// </summary>
public class HideTaskBaoshiTarget : MonoBehaviour
{
    public static HideTaskBaoshiTarget instance;

    public Transform[] targets = new Transform[0];

    private void Awake()
    {
        instance = this;
    }

    public Transform GetBeginningTarget()
    {
        return this.targets[0];
    }

    public Vector3 GetTargetPos(int end, Vector3 from)
    {
        return this.targets[Mathf.Min(end, this.targets.Length - 1)].position;
    }
}
