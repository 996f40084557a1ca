using UnityEngine;

/// <summary>
/// A line said over a speaker (iy) for lastTime seconds, hidden at its end when autoEnd.
/// </summary>
public class PopTalkInfo
{
    public string sayInfo;

    public float lastTime;

    public bool autoEnd;

    public MonoBehaviour iy;
}
