using UnityEngine;

/// <summary>
/// The level's main camera.
/// </summary>
public class CameraManager : MonoBehaviour
{
    public static CameraManager instance;

    public Camera mainCamera;

    private void Awake()
    {
        instance = this;
    }
}
