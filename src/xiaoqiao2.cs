using UnityEngine;

/// <summary>
/// The small bridge's landing, where the story puts its things (sceneItemParent).
/// </summary>
public class xiaoqiao2 : MonoBehaviour
{
    private static xiaoqiao2 instance;

    public Transform sceneItemParent;

    private void Awake()
    {
        instance = this;
    }

    public static xiaoqiao2 GetInstance()
    {
        return instance;
    }
}
