using UnityEngine;

/// <summary>
/// The level's exam: whether it has stopped once.
/// </summary>
public class ExamPlayer : MonoBehaviour
{
    public static ExamPlayer instance;

    public bool ifStopOnce;

    private void Awake()
    {
        instance = this;
    }
}
