using UnityEngine;

/// <summary>
/// The player hanging from a thing: bodyState 2 while hanging, and no walking.
/// </summary>
public partial class PeoplePlayer
{
    public int bodyState;

    public Transform hangTarget;

    public void StartHanging(Transform target)
    {
        this.hangTarget = target;
        this.bodyState = 2;
        this.canMove = false;
    }

    public void StopHanging(bool fall)
    {
        this.hangTarget = null;
        this.bodyState = 0;
        this.canMove = true;
    }
}
