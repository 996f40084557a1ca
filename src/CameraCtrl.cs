using UnityEngine;

/// <summary>
/// What the story points the camera at: a target for a while, or the player under the player's
/// control (no target).
/// </summary>
public class CameraCtrl
{
    public static CameraCtrl Instance = new CameraCtrl();

    public GameObject target;

    public void SetCameraTarget(GameObject target, float time)
    {
        this.target = target;
    }

    public void SetCameraCanControl()
    {
        this.target = null;
    }
}
