using UnityEngine;

/// <summary>
/// The camera of the home screen, with its stars.
/// </summary>
public class SceneCamera : MonoBehaviour
{
    public static SceneCamera instance;

    private void Awake()
    {
        instance = this;
    }
}
