using UnityEngine;

/// <summary>
/// The stone's tremors: whether one may shake the player (while the player may touch things), the
/// player's small run away from it, and the small buttons it stops.
/// </summary>
public partial class GameIn
{
    public bool CanShakeTask()
    {
        return this.canTouch;
    }

    public void InvokePeopleSmallRun()
    {
        this.peopleNowControl.SetMoveAndFaceYScale(Vector3.right, 1f);
    }

    public void StopSmallButton()
    {
        this.showHideButton = false;
    }
}
