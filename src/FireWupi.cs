using UnityEngine;

/// <summary>
/// A fire: it burns for leftTime seconds at playSpeed.
/// </summary>
public class FireWupi : MonoBehaviour
{
    public float playSpeed = 1f;

    public float leftTime = 60f;
}
