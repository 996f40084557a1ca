using UnityEngine;

/// <summary>
/// A feedback line over a target: its kind, how long it lasts and whether it shows after the talk.
/// </summary>
public class FeedBackInfo
{
    public Transform target;

    public Transform startPoint;

    public int type;

    public float typeTime;

    public bool speakEndShow;

    public bool nextShow;

    public string sayInfo;

    public float lastTime;
}
