using UnityEngine;

/// <summary>
/// A blade that turns in the wind: its speed, the speed it slows to, and how far it may turn up
/// and down.
/// </summary>
public class WindSpeed : MonoBehaviour
{
    public float rotSpeed = 1f;

    public float stopSpeed;

    public float limitUpAngle;

    public float limitDownAngle;
}
