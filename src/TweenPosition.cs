using UnityEngine;

/// <summary>
/// Moves an object over time.
/// </summary>
public class TweenPosition : UITweener
{
    public static TweenPosition Begin(GameObject go, float duration)
    {
        return Begin<TweenPosition>(go, duration);
    }

    protected override void Apply(Vector3 value)
    {
        base.transform.localPosition = value;
    }
}
