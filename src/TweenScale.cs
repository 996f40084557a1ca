using UnityEngine;

/// <summary>
/// Scales an object over time.
/// </summary>
public class TweenScale : UITweener
{
    protected override void Apply(Vector3 value)
    {
        base.transform.localScale = value;
    }
}
