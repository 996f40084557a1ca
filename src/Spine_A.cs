using System;
using UnityEngine;

/// <summary>
/// A story role's Spine skeleton: it plays an animation by name; one that does not loop ends after
/// a second and reports its end (event 22) to endEvent.
/// </summary>
public class Spine_A : MonoBehaviour
{
    public const int EndEvent = 22;

    public string animName = "";

    public bool loop;

    public Action<int> endEvent;

    private float left;

    public void GetAnim(string name, bool loop)
    {
        this.animName = name;
        this.loop = loop;
        this.left = loop ? 0f : 1f;
    }

    private void Update()
    {
        if (this.left <= 0f)
        {
            return;
        }
        this.left -= Time.deltaTime;
        if (this.left <= 0f && this.endEvent != null)
        {
            this.endEvent(EndEvent);
        }
    }
}
