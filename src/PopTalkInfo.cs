using UnityEngine;

/// <summary>
/// A line said over its speaker for lastTime seconds, hidden at its end when autoEnd.
/// </summary>
public class PopTalkInfo
{
    public string sayInfo;

    public float lastTime;

    public bool autoEnd;

    public MonoBehaviour speaker;
}
