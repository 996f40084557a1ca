using UnityEngine;

/// <summary>
/// Turns an object over time; the things that shake hold one.
/// </summary>
public class TweenRotation : UITweener
{
    public static TweenRotation Begin(GameObject go, float duration)
    {
        return Begin<TweenRotation>(go, duration);
    }

    protected override void Apply(Vector3 value)
    {
        base.transform.localEulerAngles = value;
    }
}
