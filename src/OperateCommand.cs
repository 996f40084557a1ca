using UnityEngine;

/// <summary>
/// A step of a movie: a thing moved to a place over a time.
/// </summary>
public class OperateCommand
{
    public Transform target;

    public Vector3 to;

    public float time;

    public static OperateCommand GetMoveOrder(Transform target, Vector3 to, float time, bool local)
    {
        return new OperateCommand { target = target, to = to, time = time };
    }
}
