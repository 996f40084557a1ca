using UnityEngine;

/// <summary>
/// The pause canvas of a level.
/// </summary>
public class PauseCanvasManager : MonoBehaviour
{
    public static PauseCanvasManager instance;

    private void Awake()
    {
        instance = this;
    }
}
