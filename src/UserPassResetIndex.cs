using UnityEngine;

/// <summary>
/// The list of users whose password can be reset.
/// </summary>
public class UserPassResetIndex : MonoBehaviour
{
    public static UserPassResetIndex instance;

    public float disXy;

    public string testUser;

    private void Awake()
    {
        instance = this;
    }
}
